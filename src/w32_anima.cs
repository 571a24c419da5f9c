/*
 * Switches on the Animators of children 1 to 5 in turn, 0.1 s apart, counting from the object's
 * first update; child 0 is left alone.
 */
using UnityEngine;

public class w32_anima : MonoBehaviour {

    private float tim = 0f;

	void Start () {
	
	}
	
	void Update () {
        tim += Time.deltaTime;
        // Each check passes again every frame after its threshold, so the enable is simply
        // repeated.
        if (tim > 0.5f) transform.GetChild(5).GetComponent<Animator>().enabled = true;
        if (tim > 0.4f) transform.GetChild(4).GetComponent<Animator>().enabled = true;
        if (tim > 0.3f) transform.GetChild(3).GetComponent<Animator>().enabled = true;
        if (tim > 0.2f) transform.GetChild(2).GetComponent<Animator>().enabled = true;
        if (tim > 0.1f) transform.GetChild(1).GetComponent<Animator>().enabled = true;
    }
}
