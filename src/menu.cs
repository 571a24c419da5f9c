using UnityEngine;

public class menu : MonoBehaviour {

	// Use this for initialization
	public menu()
	{

	}

	public void Startlvl()
	{
		Application.LoadLevel (1);
	}

}
