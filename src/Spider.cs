/*
 * Drives the swinging player. The game starts frozen with timeScale at 0, and the first click
 * unpauses it. Each click casts a ray upward from just ahead of the player to find an anchor.
 * Holding the button sets the Rigidbody's velocity from the anchor distance, and releasing hides
 * the line and halves vertical speed. Trigger contacts either add score or end the run; ending
 * saves the best score, plays the explosion and opens the end menu, sometimes after asking the
 * camera's Reclamiruyu for its delayed call. FixedUpdate keeps a camera holder following along z.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spider : MonoBehaviour {

    public Rigidbody bob;
    public Transform poscam, rotcam;
    public Animator bobanim, bobanim2;
    public GameObject menu, endmenu, startmenu;
    public Text text_score_end, text_score_end_best;
    public Text text_score_pause, text_score_pause_best;
    public GameObject boom;
    public AudioClip zvukpoleta, zvukvzriva, zvukmonetki;
    public AudioSource audsourse;

    /// <summary>
    /// Coins collected this run; Saveve stores it as "bests" only if it is higher.
    /// </summary>
    private int scorint;
    private Vector3 oldobj;
    private Transform obj;
    /// <summary>
    /// Set once the end trigger is hit; from then on Update handles no input.
    /// </summary>
    private bool konece = false;
    /// <summary>
    /// Anchor found by the last upward raycast; the pull distance in Update is measured from it.
    /// </summary>
    private Vector3 ceplalka;
    public GameObject centr_pautini;
    private Transform pautine;
    [SerializeField] private Transform pautinka_belaya;
    private float dist;
    [SerializeField] private Transform shtuka_dlya_napravlenia;
    private Transform napr;
    private Transform came;
    private float sped;
    private float oldpos = 0f;
    private float forcee;
    private float timeee;
    /// <summary>
    /// Guards the end sequence, so the explosion sound and end menu are scheduled once even if more
    /// end triggers are entered before the object is destroyed.
    /// </summary>
    private bool vzriv = true;
    /// <summary>
    /// Flips on each new anchor, so the left and right swing animations take turns; it also picks
    /// the side for the line's lower end.
    /// </summary>
    private bool prav;
    /// <summary>
    /// True until the first click, which unpauses time and hides the start menu.
    /// </summary>
    private bool startt = true;
    /// <summary>
    /// Forward speed term: it drains by 0.8 per second, grows while behind the anchor and shrinks
    /// twice as fast once past it, and is divided by 2.5 to give z velocity.
    /// </summary>
    private float speeedl = 10.0f;

    void Start()
    {
        came = GameObject.Find("Main Camera").transform;
        // Update keeps running while time is frozen, so the first click can still be read and can
        // set timeScale back to 1.
        Time.timeScale = 0;
        // Swaps in the second animator when the saved podium index is 4 and the stored best is
        // above 14, the same threshold menu_vibor_persa uses to hide spider_ochki.
        if (PlayerPrefs.GetInt("podiumpos") == 4 && PlayerPrefs.GetInt("bests") > 14) bobanim = bobanim2;
    }

    void FixedUpdate()
    {
        // Moves the camera holder toward a point 5 units ahead of the player on z, at most 16
        // units per second, keeping its x and y.
        poscam.transform.position = Vector3.MoveTowards(poscam.transform.position, new Vector3(poscam.transform.position.x, poscam.transform.position.y, transform.position.z + 5f), 16f * Time.deltaTime);
        // Change in z since the previous physics step, positive while moving toward lower z.
        sped = oldpos - transform.position.z;
        oldpos = transform.position.z;
        timeee += Time.deltaTime;
    }
    

    void Update()
    {
        if (!konece)
        {
            // Resets the facing every frame, undoing any rotation picked up from physics.
            transform.eulerAngles = new Vector3(0f, 90f, 0f);
            Zanovo();
            // Scaled by deltaTime, so nothing drains while time is frozen before the first click.
            speeedl -= 0.8f * Time.deltaTime;
            if (Input.GetMouseButtonDown(0))
            {
                if (startt == true)
                {
                    startt = false;
                    Time.timeScale = 1;
                    startmenu.SetActive(false);
                }
                RaycastHit hit;
                // The ray starts 3 units ahead on z and looks straight up for 20 units; a miss
                // leaves the previous anchor in place.
                if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z + 3), Vector3.up, out hit, 20f))
                {
                    if (hit.collider != null)
                    {
                        ceplalka = hit.point;
                        pautinka_belaya.GetComponent<LineRenderer>().SetPosition(0, ceplalka);
                        pautinka_belaya.GetComponent<LineRenderer>().SetPosition(1, transform.position);
                        if (prav == true)
                        {
                            bobanim.SetBool("pra", true);
                            prav = false;
                        }
                        else
                        {
                            bobanim.SetBool("lev", true);
                            prav = true;
                        }
                        timeee = 0f;
                        
                    }
                }
            }
            if (Input.GetMouseButton(0))
            {
                // The start click above has already cleared startt, so pulling begins in the same
                // frame as the first click.
                if (startt == false)
                {
                    dist = Vector3.Distance(ceplalka, transform.position);
                    // Closer anchors pull harder: under 3 units gives 15, one less per unit, down
                    // to 10 under 8; at 8 or more, forcee keeps its last value.
                    if (dist < 3f) forcee = 15f;
                    else if (dist < 4f) forcee = 14f;
                    else if (dist < 5f) forcee = 13f;
                    else if (dist < 6f) forcee = 12f;
                    else if (dist < 7f) forcee = 11f;
                    else if (dist < 8f) forcee = 10f;

                    if (transform.position.z < ceplalka.z)
                    {
                        speeedl += 10f * Time.deltaTime;
                    }
                    else
                    {
                        speeedl -= 20f * Time.deltaTime;
                    }

                    // Velocity is replaced, not added: forcee 15 and speeedl 10 give (0, 6, 4).
                    bob.velocity = new Vector3(0f, forcee / 2.5f, speeedl / 2.5f);
                    // Keeps the line's lower end 0.4 to one side and 0.3 above the body, with the
                    // side picked by prav.
                    if (prav == false) pautinka_belaya.GetComponent<LineRenderer>().SetPosition(1, new Vector3(0.4f, transform.position.y + 0.3f, transform.position.z));
                    else pautinka_belaya.GetComponent<LineRenderer>().SetPosition(1, new Vector3(-0.4f, transform.position.y + 0.3f, transform.position.z));

                }
            }
            else if (speeedl < 0) speeedl = 0;
            if (Input.GetMouseButtonUp(0))
            {
                // Putting both ends on the same point collapses the line to zero length, hiding it
                // without disabling the renderer.
                pautinka_belaya.GetComponent<LineRenderer>().SetPosition(0, new Vector3(-10f, 0f, 0f));
                pautinka_belaya.GetComponent<LineRenderer>().SetPosition(1, new Vector3(-10f, 0f, 0f));
                // Halves vertical speed on release and keeps forward speed.
                bob.velocity = new Vector3(0, bob.velocity.y / 2f, bob.velocity.z);
                bobanim.SetBool("pra", false);
                bobanim.SetBool("lev", false);
            }
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "end")
        {
            // Clears every Rigidbody constraint, so the body can move and rotate freely.
            transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            pautinka_belaya.GetComponent<LineRenderer>().SetPosition(0, new Vector3(-10f, 0f, 0f));
            pautinka_belaya.GetComponent<LineRenderer>().SetPosition(1, new Vector3(-10f, 0f, 0f));
            konece = true;
            bobanim.SetTrigger("end");
            text_score_end.text = scorint.ToString();
            // Saveve also writes the best score into the end menu text.
            Saveve();
            if (vzriv == true)
            {
                audsourse.PlayOneShot(zvukvzriva);
                vzriv = false;
                // Integer Random.Range excludes its maximum, so this is one case in three (0, 1 or
                // 2); that case also waits 0.7 s instead of 0.1 s before the menu.
                if (Random.Range(0, 3) == 1)
                {
                    Invoke("VklMenuKonca", 0.7f);
                    Reclama();
                }
                else Invoke("VklMenuKonca", 0.1f);
            }
            boom.SetActive(true);
            // Update stays idle until removal because konece is already set.
            Destroy(gameObject, 3f);

        }

        if (other.tag == "score")
        {
            scorint += 1;
            audsourse.PlayOneShot(zvukmonetki);
            int schetschik = Random.Range(0, 3);
            // Recolours the Text under the first child of the first child of the collider's parent
            // to a red, green or blue tint, each with a one-in-three chance.
            if (schetschik == 0) other.transform.parent.GetChild(0).GetChild(0).GetComponent<Text>().color = new Vector4(0.9f, 0.3f, 0.3f, 1f);
            else if (schetschik == 1) other.transform.parent.GetChild(0).GetChild(0).GetComponent<Text>().color = new Vector4(0.3f, 0.9f, 0.3f, 1f);
            else other.transform.parent.GetChild(0).GetChild(0).GetComponent<Text>().color = new Vector4(0.3f, 0.3f, 0.9f, 1f);
        }
    }

    void VklMenuKonca()
    {
        endmenu.SetActive(true);
    }

    void Zanovo()
    {
        // Pauses only while the end menu is hidden and time is running, so Escape does nothing
        // before the first click or while already paused.
        if (Input.GetKeyDown(KeyCode.Escape) && !endmenu.activeSelf)
        {
            if (Time.timeScale != 0)
            {
                text_score_pause.text = scorint.ToString();
                Time.timeScale = 0;
                menu.SetActive(true);
                text_score_pause_best.text = PlayerPrefs.GetInt("bests").ToString();
            }
        }
    }

    void Saveve()
    {
        // Writes the record when none exists or this run beats it.
        if (!PlayerPrefs.HasKey("bests")) PlayerPrefs.SetInt("bests", scorint);
        else if (PlayerPrefs.GetInt("bests") < scorint) PlayerPrefs.SetInt("bests", scorint);
        PlayerPrefs.Save();
        text_score_end_best.text = PlayerPrefs.GetInt("bests").ToString();
    }

    void Reclama()
    {
        // Needs a Reclamiruyu component on the main camera; its call fires 0.65 s later.
        came.GetComponent<Reclamiruyu>().Reklamiruiu();
    }
}
