/*
 * Makes the block's first two children active when it starts; it does nothing per frame.
 */
using UnityEngine;

public class rabota_bloka_5 : MonoBehaviour {
	
	
	
	void Start () {

        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(true);

	}

    void Update()
    {

    }
}
