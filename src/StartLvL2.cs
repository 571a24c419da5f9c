using UnityEngine;

public class StartLvL2 : MonoBehaviour {

	// Use this for initialization
	public Transform telikk;
	public GameObject nachalnoe_menu;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){
			telikk.GetComponent<telik>().enabled = true;
			transform.GetComponent<bloki>().enabled = true;
			transform.GetComponent<jump>().enabled = true;
			nachalnoe_menu.SetActive(false);
		}
	}
}
