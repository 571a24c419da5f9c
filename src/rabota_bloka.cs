/*
 * When first enabled, activates both children, waits 1 or 2 seconds, then slides the first child's
 * two children apart in z toward -3 and 3 at 2 to 3 units per second.
 */
using UnityEngine;

public class rabota_bloka : MonoBehaviour {

	float speed;
	float oldpos;
	float ojidanie;
	// Use this for initialization
	void Start () {
		transform.GetChild(0).gameObject.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);
		speed = Random.Range(2f,3f);
		// Integer Random.Range excludes 3, so the wait is 1 or 2 seconds.
		ojidanie = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () {
		// The wait counts down only at normal time, so a pause holds it.
		if(Time.timeScale == 1){
			ojidanie -= Time.deltaTime;
		}
		if(ojidanie<0)
		{
			transform.GetChild(0).GetChild(0).position = Vector3.MoveTowards(transform.GetChild(0).GetChild(0).position, new Vector3(transform.GetChild(0).GetChild(0).position.x,transform.GetChild(0).GetChild(0).position.y,-3),speed*Time.deltaTime);
			transform.GetChild(0).GetChild(1).position = Vector3.MoveTowards(transform.GetChild(0).GetChild(1).position, new Vector3(transform.GetChild(0).GetChild(1).position.x,transform.GetChild(0).GetChild(1).position.y,3),speed*Time.deltaTime);
		}
	}
}
