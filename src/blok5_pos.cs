/*
 * On start, moves the first child to z -2, -1, 0 or 1, because integer Random.Range excludes its
 * maximum, then disables the component.
 */
using UnityEngine;

public class blok5_pos : MonoBehaviour {

	public blok5_pos(){

	}
	// Use this for initialization
	void Start () {
		transform.GetChild(0).position = new Vector3 (transform.GetChild(0).position.x,transform.GetChild(0).position.y,Random.Range(-2,2));
		enabled = false;
	}
}
