/*
 * Spawns blust at otkuda_strelyat when an object tagged b1 to b5 or bn enters the trigger, but
 * only after at least one second without such entries.
 */
using UnityEngine;

public class vistrel_pushki : MonoBehaviour {

    public Transform otkuda_strelyat;
    public Transform blust;
    private float tim;

    void Update()
    {
        tim += Time.deltaTime;
    }

    void OnTriggerEnter (Collider other)
    {
        if (other.tag == "b1" || other.tag == "b2" || other.tag == "b3" || other.tag == "b4" || other.tag == "b5" || other.tag == "bn")
        {
            if (tim > 1f)
            {
                Instantiate(blust, otkuda_strelyat.position, Quaternion.identity);
            }
            // Resets on every matching entry, whether or not it fired, so entries less than 1 s
            // apart keep suppressing the spawn.
            tim = 0f;
        }
    }
}
