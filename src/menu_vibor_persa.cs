/*
 * Handles character selection. The saved podium index picks a target angle and highlights that
 * entry's animator. Update turns the podium toward that angle at 100 degrees per second, and
 * PlusPodium steps the index within 0 to 4 and saves it. Start also hides each glasses object once
 * its mode's stored best passes a threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu_vibor_persa : MonoBehaviour {

    public Transform podium;
    private int nompos;
    public Animator[] menuanim;
    public GameObject hipster_ochki, bat_ochki, super_ochki, spider_ochki;

    /// <summary>
    /// Y angles for indices 0 to 4; for example, index 2 aims the podium at (270, 358, 0).
    /// </summary>
    private float[] posYpodiuma = new float[] {247, 301, 358, 423, 482};
    private Vector3 pod = new Vector3(270, 247, 0);
	
	
	void Start ()
    {
        // Restores normal time, which Spider leaves at 0 while paused or before its first click.
        Time.timeScale = 1;
        nompos = PlayerPrefs.GetInt("podiumpos");//это для спавна на нужной позиции
        pod.y = posYpodiuma[nompos];
        menuanim[nompos].SetBool("New Bool", true);
        if (PlayerPrefs.GetInt("bestj") > 29) hipster_ochki.SetActive(false);
        if (PlayerPrefs.GetInt("best") > 29) bat_ochki.SetActive(false);
        if (PlayerPrefs.GetInt("bestr") > 29) super_ochki.SetActive(false);
        if (PlayerPrefs.GetInt("bests") > 14) spider_ochki.SetActive(false);
    }

	void Update () {
        podium.rotation = Quaternion.RotateTowards(podium.rotation, Quaternion.Euler(pod), 100f * Time.deltaTime);
    }

    public void PlusPodium (bool plusplus)
    {
        if (plusplus == true && nompos < 4) nompos += 1;
        else if (plusplus == false && nompos > 0) nompos -= 1;
        // Clears every highlight first, so only the new index stays marked.
        for (int i = 0; i < menuanim.Length; i++) { menuanim[i].SetBool("New Bool", false); }
        menuanim[nompos].SetBool("New Bool", true);
        pod.y = posYpodiuma[nompos];
        PlayerPrefs.SetInt("podiumpos", nompos);
        PlayerPrefs.Save();
    }


}
