/*
 * Restores normal time, destroys objects found by name, including every name from "0" to "499"
 * that bloki gives its blocks, then loads scene 0.
 */
using UnityEngine;

public class Back_to_menu : MonoBehaviour {

	public void ReturnToMenu()
	{
		// Time scale persists across scene loads, so a paused game would otherwise open the menu
		// frozen.
		Time.timeScale = 1;
		for (int ix = 0; ix < 500; ++ix)
		{
			Destroy(GameObject.Find(ix.ToString()));
		}
		Destroy (GameObject.Find ("world2lvl"));
		Destroy(GameObject.Find("AdmobVNTISInterstitialObject"));
		Destroy(GameObject.Find("Analytics"));
		Destroy (GameObject.Find ("bob"));
		Destroy(GameObject.Find("Canvas"));
		Application.LoadLevel (0);
	}
}
