/*
 * Pushes a shell once along its own negative Y axis on spawn and removes it after ten seconds;
 * hitting a cube leaves an effect there and, when sound is on, a hit sound.
 */
using UnityEngine;

public class Sila_puli : MonoBehaviour {
	public Transform expl;
	public AudioClip udar;
	private AudioSource audsourse;
	// Use this for initialization
	void Start () {
		audsourse = GameObject.Find ("Main Camera").GetComponent<AudioSource>();
		GetComponent<Rigidbody>().AddRelativeForce(0, -1300, 0);
		Destroy(gameObject, 10);
	}
	void OnCollisionEnter(Collision collision){
		if (collision.transform.tag == "cube") {
			Transform poj = Instantiate (expl, collision.contacts [0].point, Quaternion.identity);
			poj.LookAt (collision.transform);
			// Parenting to the cube makes the effect move with it.
			poj.parent = collision.transform;
			if(Konec.estzvuk){
				audsourse.pitch = Random.Range(0.9f, 1.1f);
				audsourse.PlayOneShot(udar);
			}
		}
	}
}
