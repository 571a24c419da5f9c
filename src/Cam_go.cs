using UnityEngine;

public class Cam_go : MonoBehaviour {

	// Use this for initialization
	public Transform cam;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		cam.position = new Vector3 (13.386f,transform.position.y+2.27f,transform.position.z);
	}
}
