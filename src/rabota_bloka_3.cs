/*
 * Swings the first child between z -2 and 2, starting in a random direction and reversing once it
 * passes ±1.9.
 */
using UnityEngine;

public class rabota_bloka_3 : MonoBehaviour {

	float speed;
	float ojidanie;
	Vector3 newposL;
	Vector3 newposR;
	bool levo = true;
	// Use this for initialization
	void Start () {
		transform.GetChild(0).gameObject.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);
		if(Random.Range(0,2) == 1){
			levo = false;
		}
		// Integer range gives a speed of 1 or 2 units per second.
		speed = Random.Range(1,3);
		ojidanie = Random.Range(4,6);
		// Both targets keep the first child's starting x and y, so only z changes.
		newposL = new Vector3(transform.GetChild(0).position.x,transform.GetChild(0).position.y,-2);
		newposR = new Vector3(transform.GetChild(0).position.x,transform.GetChild(0).position.y,2);
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 1){
			ojidanie -= Time.deltaTime;
		}
		if(levo == true){
			transform.GetChild(0).position = Vector3.MoveTowards(transform.GetChild(0).position, newposL,speed*Time.deltaTime);
			// Flipping at 1.9, short of the target, avoids waiting for MoveTowards to land exactly
			// on -2.
			if(transform.GetChild(0).position.z < -1.9f)
			{
				levo = false;
			}
		}else{
			transform.GetChild(0).position = Vector3.MoveTowards(transform.GetChild(0).position, newposR,speed*Time.deltaTime);
			if(transform.GetChild(0).position.z > 1.9f)
			{
				levo = true;
			}
		}
	}
}
