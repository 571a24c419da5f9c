/*
 * Counts game launches in PlayerPrefs and shows a like prompt on the fourth. A yes stores a flag
 * that opens the rate prompt and, on later launches, shows a rating button. Opening the store page
 * clears that flag.
 */
using UnityEngine;
 
public class rate : MonoBehaviour {
	public GameObject Panel_nravitsya;
	public GameObject Panel_DoYourated;
	public GameObject KnopkaOcenki;
 
	int zah;
 
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("nole") == 1) {
			KnopkaOcenki.SetActive (true);
		}
 
		zah = PlayerPrefs.GetInt ("RaziZahodov");
		zah = zah + 1;
		PlayerPrefs.SetInt ("RaziZahodov", zah);
 
		// Only an exact match counts, so the prompt appears once: a stored 3 becomes 4 here, and
		// later launches pass 4.
		if (zah == 4) {
			Panel_nravitsya.SetActive (true);
		}
		PlayerPrefs.Save ();
	}
 
	public GameObject anal1;
 
 
	public void OpenMarket () {
		Panel_DoYourated.SetActive (false);
		PlayerPrefs.SetInt ("nole", 0);
		PlayerPrefs.Save ();
 
		Application.OpenURL (
			"market://details?id=com.example.AngryBob3D");
	}
 
	public void GoToAdvenrureMarket () {
		Application.OpenURL (
			"market://details?id=com.example.AngtyBobStory");
	}
 
	public void YesLike () {
		PlayerPrefs.SetInt ("nole", 1);
		PlayerPrefs.Save ();
		Panel_nravitsya.SetActive (false);
		Panel_DoYourated.SetActive (true);
	}
 
	public void NoLike () {
		Panel_nravitsya.SetActive (false);
	}
 
	public void ClosedoYouRate () {
		Panel_DoYourated.SetActive (false);
	}
 
}
