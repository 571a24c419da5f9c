/*
 * Enables the motion script of b3, b4 and b5 blocks on entering this trigger; leaving disables it
 * only for b3 and b4, so b5 scripts stay on.
 */
using UnityEngine;

public class Vkl_dalekie_objecti : MonoBehaviour {

	public Vkl_dalekie_objecti(){
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "b3"){
			other.transform.GetComponent<rabota_bloka_3>().enabled = true;
		}
		if(other.tag == "b4"){
			other.transform.GetComponent<rabota_bloka_4>().enabled = true;
		}
		if(other.tag == "b5"){
			other.transform.GetComponent<rabota_bloka_5>().enabled = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "b3"){
			other.transform.GetComponent<rabota_bloka_3>().enabled = false;
		}
		if(other.tag == "b4"){
			other.transform.GetComponent<rabota_bloka_4>().enabled = false;
		}
	}

}
