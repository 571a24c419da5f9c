/*
 * Flying-mode player: the scene starts frozen until the first tap, then taps push the body up
 * while FixedUpdate drives it forward and keeps the camera 3.1 units behind. An end trigger stops
 * forward motion, saves the best under best and shows the end menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class polet : MonoBehaviour {

	public Rigidbody goose;
	bool vzriv = true;
	int scorint;
	public Transform poscam;
	public Transform rotcam;
	Transform obj;
	Vector3 oldobj;
	Transform came;
	bool startt = true;
	public Animator bobanim;
	public Animator bobanim2;
	bool vpered = true;
	public GameObject menu;
	public GameObject endmenu;
	public GameObject startmenu;
	public Text text;
	public Text text1;
	public Text text_score_end;
	public Text text_score_end_best;
	public Text text_score_pause;
	public Text text_score_pause_best;
	public GameObject boom;
	public AudioClip zvukpoleta;
	public AudioClip zvukvzriva;
	public AudioClip zvukmonetki;
	public AudioSource audsourse;
	// Use this for initialization
	void Start () {
		came = GameObject.Find ("Main Camera").transform;
		// Frozen until the first tap in Update sets time scale back to 1.
		Time.timeScale=0;
		if(PlayerPrefs.GetInt("podiumpos") == 4 && PlayerPrefs.GetInt("bests") > 14)
		{
			bobanim = bobanim2;
		}
	}

	void FixedUpdate()
	{
		if(vpered){
			poscam.transform.position = new Vector3(poscam.transform.position.x,poscam.transform.position.y, transform.position.z-3.1f);
			// The forward speed is 350 times the step, which at a 0.02 s fixed step is 7 units per
			// second.
			goose.velocity=new Vector3(goose.velocity.x,goose.velocity.y,350*Time.deltaTime);
		}
	}
	// Update is called once per frame
	void Update () {

		Zanovo ();
		if(Input.GetMouseButtonDown(0)){
			if(startt == true)
			{
				startt = false;
				Time.timeScale=1;
				startmenu.SetActive(false);
			}
			if(vpered == true){
				goose.AddForce(Vector3.up*4000);
				audsourse.PlayOneShot(zvukpoleta);
				bobanim.SetTrigger ("polet");}
		}
		// Look target trails the body by at most 1 unit per frame, easing camera rotation.
		oldobj = Vector3.MoveTowards(oldobj,transform.position,1f);
		rotcam.transform.LookAt(oldobj);

	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "end"){
			// Stops FixedUpdate's forward drive and blocks further flaps.
			vpered = false;
			bobanim.SetTrigger ("end");
			text_score_end.text = scorint.ToString ();
			Saveve ();
			if(vzriv == true){
				audsourse.PlayOneShot(zvukvzriva);
				vzriv = false;
				// Integer range gives 0, 1 or 2, so one death in three shows an ad and delays the
				// menu.
				if(Random.Range(0,3) == 1){
					Invoke ("VklMenuKonca",0.7f);
					Reclama ();
				}else{
					Invoke ("VklMenuKonca",0.1f);
				}
			}
			boom.SetActive (true);
			// Unlike the sound and menu, this is not guarded by vzriv, so it runs on each end
			// trigger.
			Destroy(gameObject,3);
		}
		if(other.tag == "score"){
			scorint++;
			text.text=scorint.ToString();
			text1.text=scorint.ToString();
			audsourse.PlayOneShot(zvukmonetki);
		}
	}

	void VklMenuKonca()
	{
		endmenu.SetActive(true);
	}

	void Zanovo()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && endmenu.activeSelf == false && Time.timeScale != 0)
		{
			text_score_pause.text = scorint.ToString ();
			Time.timeScale = 0;
			menu.SetActive (true);
			text_score_pause_best.text = PlayerPrefs.GetInt ("best").ToString ();
		}else{
		}
	}

	void Saveve()
	{
		// Stores the score on the first run or when it beats best, then shows the stored best.
		if(!PlayerPrefs.HasKey ("best")){
			PlayerPrefs.SetInt("best",scorint);
		}else if (PlayerPrefs.GetInt ("best") < scorint){
			PlayerPrefs.SetInt("best",scorint);
		}
		PlayerPrefs.Save ();
		text_score_end_best.text = PlayerPrefs.GetInt ("best").ToString ();
	}

	void Reclama()
	{
		came.GetComponent<Reclamiruyu> ().Reklamiruiu ();
	}
}
