/*
 * Destroys every object tagged b1 to b5 or bn that enters this trigger.
 */
using UnityEngine;

public class Vikl_objekti : MonoBehaviour {

	public Vikl_objekti(){

	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "b1" || other.tag == "b2" || other.tag == "b3" || other.tag == "b4" || other.tag == "b5" || other.tag == "bn"){
			Destroy (other.gameObject);
		}
	}
}
