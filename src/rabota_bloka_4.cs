/*
 * Makes both children active, then moves the first child back and forth along z between -2 and 2
 * at a random speed, starting in a random direction.
 */
using UnityEngine;

public class rabota_bloka_4 : MonoBehaviour {
    private float speed;
    private float ojidanie;
    private Vector3 newposL, newposR;
    private bool levo = true;
    
	
	
	void Start () {

        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(true);

        if (Random.Range(0, 2) == 1)
        {
            levo = false;
        }

        // Integer Random.Range excludes its maximum, so speed is 1, 2 or 3 units per second and
        // ojidanie is 4 or 5.
        speed = Random.Range(1, 4);
        ojidanie = Random.Range(4, 6);
        newposL = new Vector3(transform.GetChild(0).position.x, transform.GetChild(0).position.y, -2f);
        newposR = new Vector3(transform.GetChild(0).position.x, transform.GetChild(0).position.y, 2f);
	
	}

	void Update () {
        // Counts down only at exactly normal time scale, so a pause freezes it.
        if (Time.timeScale == 1f) ojidanie -= Time.deltaTime;

        if (levo)
        {
            transform.GetChild(0).position = Vector3.MoveTowards(transform.GetChild(0).position, newposL, speed * Time.deltaTime);
            // Turning at 1.9 rather than 2 flips the direction before MoveTowards settles on the
            // target.
            if (transform.GetChild(0).position.z < -1.9f) levo = false;
        }
        else
        {
            transform.GetChild(0).position = Vector3.MoveTowards(transform.GetChild(0).position, newposR, speed * Time.deltaTime);
            if (transform.GetChild(0).position.z > 1.9f) levo = true;
        }
	}
}
