/*
 * UI button handlers: resume from pause, reload the current scene, load scene 1, 2 or 0, and open
 * a store page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class knopki : MonoBehaviour {

	public GameObject menu;
	// Use this for initialization
	void Start () {
	
	}

	public void pauseDel()
	{
		// Resuming must undo the zero time scale that the pause sets.
		Time.timeScale = 1f;
		menu.SetActive(false);
	}
	
	public void resTart()
	{
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void startGame()
	{
		Application.LoadLevel (1);
	}

	public void startGameLVL2()
	{
		Application.LoadLevel (2);
	}

	public void ocenKa()
	{
	}
	
	public void returnMenu()
	{
		// Time scale persists across loads, so it is reset before leaving for the menu.
		Time.timeScale = 1f;
		Application.LoadLevel (0);
	}
	
	public void ReclamVideo()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=iam.RenleTro.FlappyBob3D");
	}

}
