/*
 * Enables the motion script of b1- and b2-tagged blocks while they are inside this trigger and
 * disables it when they leave.
 */
using UnityEngine;

public class Vkl_blizkie_objecti : MonoBehaviour {

	public Vkl_blizkie_objecti(){
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "b1"){
			// GetComponent yields null when the component is absent, so every b1 object needs
			// rabota_bloka and every b2 object needs rabota_bloka_2 here.
			other.transform.GetComponent<rabota_bloka>().enabled = true;
		}
		if(other.tag == "b2"){
			other.transform.GetComponent<rabota_bloka_2>().enabled = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "b1"){
			other.transform.GetComponent<rabota_bloka>().enabled = false;
		}
		if(other.tag == "b2"){
			other.transform.GetComponent<rabota_bloka_2>().enabled = false;
		}
	}

}
