/*
 * Reklamiruiu waits 0.65 seconds, then calls AdmobVNTIS_Interstitial._showInterstitial.
 */
using UnityEngine;

public class Reclamiruyu : MonoBehaviour {
	
	void Start () {
	
	}
	
	public void Reklamiruiu () {
        // Invoke finds the method by its string name, so renaming ZapuskReclami silently breaks
        // the delayed call.
        Invoke("ZapuskReclami", 0.65f);
    }

    void ZapuskReclami ()
    {
        AdmobVNTIS_Interstitial._showInterstitial();
    }
}
