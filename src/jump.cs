/*
 * Climbing-mode player: steers the body in z from the keyboard axis and tilt, jumps on tap after
 * touching a blok trigger, counts score pickups, and on an end trigger saves the best under bestj
 * and shows the end menu. Inside a zahvat trigger, the body is parented to it and steered from
 * OnTriggerStay instead of Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class jump : MonoBehaviour {

	/// <summary>
	/// Set by a blok trigger and cleared by a jump, so each landing allows one jump.
	/// </summary>
	bool prig;
	int scorintjump;
	/// <summary>
	/// Static, so it keeps counting across scene reloads; each even value takes the ad path.
	/// </summary>
	public static int recl = 0;
	public Rigidbody bob;
	public GameObject startmenu;
	public GameObject menu;
	public GameObject endmenu;
	public Text text_score;
	public Text text_score1;
	public Animator prijki;
	public Animator bobanim2;
	/// <summary>
	/// True while inside zahvat, so that Update skips its own z steering.
	/// </summary>
	bool transf;
	float hodibaspeed;
	public Transform Bob_povorot;
	public Text text_score_end;
	public Text text_score_end_best;
	public Text text_score_pause;
	public Text text_score_pause_best;
	/// <summary>
	/// Makes the end sequence run only once, even if several end triggers are touched.
	/// </summary>
	bool vzriv = true;
	Transform came;
	public AudioClip zvukvzriva;
	public AudioClip zvukmonetki;
	public AudioClip zvukprijka;
	public AudioSource audsourse;
	public GameObject boom;
	void Start () {
		came = GameObject.Find ("Main Camera").transform;
		Time.timeScale=1;
		// Swaps in the second animator when the stored podiumpos is 4 and bests is above 14.
		if(PlayerPrefs.GetInt("podiumpos") == 4 && PlayerPrefs.GetInt("bests") > 14)
		{
			prijki = bobanim2;
		}
	}
	
	// Update is called once per frame
	void Update () {


		Zanovo ();
		if(transf == false){
			// Example: z 1.0, axis 1, tilt 0.4 gives 1.0 + 0.1 + 0.1 = 1.2; the result is clamped
			// to ±2.9.
			float povoroty = bob.position.z+Input.GetAxis("Horizontal")/10f+Input.acceleration.x/4;
			if(povoroty > 2.9f)
			{
				povoroty = 2.9f;
			}else if(povoroty < -2.9f)
			{
				povoroty = -2.9f;
			}
			bob.position = new Vector3(bob.position.x,bob.position.y,povoroty);
		}
		// Yaw target is 180 minus axis*90 minus tilt*130, approached at up to 1000 degrees per
		// second.
		Bob_povorot.rotation = Quaternion.RotateTowards(Bob_povorot.rotation,Quaternion.Euler(Bob_povorot.eulerAngles.x,(180-Input.GetAxis("Horizontal")*90-Input.acceleration.x*130),Bob_povorot.eulerAngles.z),1000*Time.deltaTime);
		Bob_povorot.GetChild (0).position = Bob_povorot.position;
		// Tilt term is scaled by 5 and clamped to -1..1 before feeding the speed parameter.
		hodibaspeed = Input.acceleration.x * 5;
		if(hodibaspeed > 1)
		{
			hodibaspeed = 1;
		}else if(hodibaspeed < -1){
			hodibaspeed = -1;
		}
		// Both branches pass the absolute value of axis plus tilt term, so speed is never
		// negative.
		if((Input.GetAxis ("Horizontal") + hodibaspeed) > 0){
			prijki.SetFloat ("speed", Input.GetAxis("Horizontal") + hodibaspeed);
		}else{
			prijki.SetFloat ("speed", -Input.GetAxis("Horizontal") - hodibaspeed);
		}
		if(Input.GetMouseButtonDown(0) && prig == true)
		{
			audsourse.PlayOneShot(zvukprijka);
			// Leaves the landing state so the walk animation stops until a hodba collision sets
			// begb again.
			bob.AddForce(Vector3.up*4200);
			prijki.SetBool("begb",false);
			prig = false;
		}


	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "blok")
		{
			prig = true;
		}
		if(other.tag == "score")
		{
			scorintjump++;
			text_score.text=scorintjump.ToString();
			text_score1.text=scorintjump.ToString();
			audsourse.PlayOneShot(zvukmonetki);
			Destroy(other.gameObject);
		}
		if(other.tag == "end")
		{
			Saveve ();
			text_score_end.text=scorintjump.ToString();
			if(vzriv == true){
				audsourse.PlayOneShot(zvukvzriva);
				vzriv = false;
				boom.SetActive(true);
				// Detaching the first child keeps it alive when this object is destroyed a second
				// later.
				gameObject.transform.GetChild(0).parent = null;
				Destroy (gameObject,1.0f);
				recl++;
				// Example: on the first death recl is 1 and the menu shows after 0.1 s; on the
				// second it is 2, so the ad runs and the menu waits 0.7 s.
				if(recl % 2 == 0){
					Invoke ("VklMenuKonca",0.7f);
					Reclama ();
				}else{
					Invoke ("VklMenuKonca",0.1f);
				}
			}
		}
	}

	void VklMenuKonca()
	{
		endmenu.SetActive(true);
	}

	void OnTriggerStay(Collider other)
	{
		if(other.name == "zahvat")
		{
			// Parenting makes the body move with the zahvat object while it is steered here.
			transform.parent = other.transform;

			float povoroty = transform.position.z+Input.GetAxis("Horizontal")/10f+Input.acceleration.x/4;
			if(povoroty > 2.9f)
			{
				povoroty = 2.9f;
			}else if(povoroty < -2.9f)
			{
				povoroty = -2.9f;
			}
			transform.position = new Vector3(transform.position.x,transform.position.y,povoroty);
			transf = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.name == "zahvat")
		{
			transform.parent = null;
			transf = false;
		}
	}

	void Zanovo()
	{
		// Pauses only while the end menu is hidden and time is running, so Escape while already
		// paused does nothing here.
		if(Input.GetKeyDown(KeyCode.Escape) && endmenu.activeSelf == false && Time.timeScale != 0)
		{
			text_score_pause.text = scorintjump.ToString ();
			Time.timeScale = 0;
			menu.SetActive (true);
			text_score_pause_best.text = PlayerPrefs.GetInt ("bestj").ToString ();
		}else{
		}
	}

	void Saveve()
	{
		// Stores the score on the first run or when it beats bestj, then shows the stored best.
		if(!PlayerPrefs.HasKey ("bestj")){
			PlayerPrefs.SetInt("bestj",scorintjump);
		}else if (PlayerPrefs.GetInt ("bestj") < scorintjump){
			PlayerPrefs.SetInt("bestj",scorintjump);
		}
		PlayerPrefs.Save ();
		text_score_end_best.text = PlayerPrefs.GetInt ("bestj").ToString ();
	}

	void OnCollisionEnter(Collision collision){
		if(collision.collider.tag == "hodba"){
			prijki.SetBool("begb",true);
		}
	}

	void Reclama()
	{
		// Calls Reklamiruiu on the Reclamiruyu component of the Main Camera found in Start.
		came.GetComponent<Reclamiruyu> ().Reklamiruiu ();
	}

}
