/*
 * Draws a line from the object's starting position to nijnaa, fixing the first point in Start and
 * moving the second every frame.
 */
using UnityEngine;

public class pautinka : MonoBehaviour {

    [SerializeField] private Transform nijnaa;

    void Start ()
    {
        transform.GetComponent<LineRenderer>().SetPosition(0, transform.position);
    }
	
	
	void Update () {
        transform.GetComponent<LineRenderer>().SetPosition(1, nijnaa.position);
    }
}
