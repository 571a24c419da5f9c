/*
 * When first enabled, activates three children, waits 1 or 2 seconds, then moves the first two
 * toward z -2.35 and 2.35 while turning their first children toward -90 and 90 degrees about x.
 */
using UnityEngine;

public class rabota_bloka_2 : MonoBehaviour {

	// Use this for initialization
	float speed;
	float ojidanie;
	Transform leviy;
	Transform praviy;
	Transform leviy_pov;
	Transform praviy_pov;
	void Start () {
		transform.GetChild(0).gameObject.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);
		transform.GetChild(2).gameObject.SetActive(true);
		// Speed is 1.5 to 2 units per second.
		speed = Random.Range(1.5f,2f);
		ojidanie = Random.Range(1,3);
		leviy = transform.GetChild(0);
		praviy = transform.GetChild(1);
		leviy_pov = transform.GetChild(0).GetChild(0);
		praviy_pov = transform.GetChild(1).GetChild(0);
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 1){
			ojidanie -= Time.deltaTime;
		}
		if(ojidanie<0)
		{
			leviy.position = Vector3.MoveTowards(leviy.position, new Vector3(leviy.position.x,leviy.position.y,-2.35f),speed*Time.deltaTime);
			praviy.position = Vector3.MoveTowards(praviy.position, new Vector3(praviy.position.x,praviy.position.y,2.35f),speed*Time.deltaTime);
			// Turning advances at 50 degrees per second only while time runs at 1 and the left
			// part is above z -3.
			if(leviy.position.z > -3 && Time.timeScale == 1){
				leviy_pov.rotation = Quaternion.RotateTowards(leviy_pov.rotation, Quaternion.Euler(-90,0,0),50*Time.deltaTime);
				praviy_pov.rotation = Quaternion.RotateTowards(praviy_pov.rotation, Quaternion.Euler(90,0,0),50*Time.deltaTime);
			}
		}
	}
}
