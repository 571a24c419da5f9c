/*
 * Destroys its own object once Bob has moved more than 30 units past it along z, checking every
 * frame.
 */
using UnityEngine;

public class Desroycube : MonoBehaviour {

    private Transform bob;
    
    
    void Start () {

        bob = GameObject.Find("Bob").transform;
		
	}
	
	void Update () {
        if (bob != null && bob.position.z > (transform.position.z + 30))
        {
            Destroy(gameObject);
        }
	}
}
