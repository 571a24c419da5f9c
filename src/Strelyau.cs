/*
 * Counts down a one-second cooldown, shows it on a fill bar, and fires a shell from the barrel on
 * a left click once it has run out.
 */
using UnityEngine;
using UnityEngine.UI;

public class Strelyau : MonoBehaviour {
	public Transform snarad;
	public Transform stvol;
	public Image shkala;
	public AudioClip vistrel;
	public AudioSource audsourse;
	public float ojid = 1f;
	
	// Update is called once per frame
	void Update () {
		ojid -= Time.deltaTime;
		shkala.fillAmount = 1 - ojid;
		if (Input.GetMouseButtonDown (0) && ojid < 0) {
			ojid = 1;
			Instantiate (snarad, stvol.position, stvol.rotation);
			if(Konec.estzvuk){
				audsourse.PlayOneShot(vistrel);
			}
		}
	}
}
