/*
 * On start, moves the first child to a random z between -2.5 and 2.5, keeping its x and y, then
 * disables the component.
 */
using UnityEngine;

public class blok3_pos : MonoBehaviour {

	// Use this for initialization
	public blok3_pos(){
	}

	void Start () {
		transform.GetChild(0).position = new Vector3 (transform.GetChild(0).position.x,transform.GetChild(0).position.y,Random.Range(-2.5f,2.5f));
		enabled = false;
	}
}
