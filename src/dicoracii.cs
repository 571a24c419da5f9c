/*
 * Each frame that the spawn point is less than 200 units ahead in z, places one random decoration
 * from kamni 15 to 74 units further on, with a random yaw and a uniform scale of 0.5 to 1.5.
 */
using UnityEngine;

public class dicoracii : MonoBehaviour {

	Transform dicaracion;
	public Transform[] kamni;
	Vector3 pos = new Vector3(0f,-4,15);
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Only one decoration per frame, so a large gap is filled over several frames.
		if(transform.position.z + 200 > pos.z)
		{
			pos.z += Random.Range(15,75);
			pos.x = Random.Range(-50,-70);
			dicaracion = kamni[Random.Range(0,kamni.Length)];
			Transform prog = Instantiate(dicaracion,pos,Quaternion.Euler(0,Random.Range(0,359),0));
			float scale = Random.Range(0.5f,1.5f);
			prog.localScale = new Vector3(scale,scale,scale);
		}
	}
}
