/*
 * Spins the object about its local x axis at speed degrees per second (200 by default), turning
 * the opposite way when revers is set.
 */
using UnityEngine;

public class wh_Krutilka : MonoBehaviour {

    [SerializeField] private bool revers = false;
    [SerializeField] private int speed = 200;
	void Update () {
        if (revers == false)
        {
            this.transform.Rotate(speed * Time.deltaTime, 0f, 0f);
        }
        else
        {
            this.transform.Rotate(-speed * Time.deltaTime, 0f, 0f);
        }
    }
}
