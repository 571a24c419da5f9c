/*
 * Shows a button until it is pressed once: Recomender hides it, stores a PlayerPrefs flag so Start
 * hides it on later runs, and opens a store page.
 */
using UnityEngine;

public class EpicLabyrinth : MonoBehaviour {

    public GameObject knopka;
	
	void Start () {
	   if (PlayerPrefs.HasKey("NajalNaEL")) knopka.SetActive (false);
	}

    public void Recomender ()
    {
        knopka.SetActive(false);
        PlayerPrefs.SetInt("NajalNaEL", 1);
        PlayerPrefs.Save();
        Application.OpenURL("market://details?id=com.example.labyrinth");
    }
}
