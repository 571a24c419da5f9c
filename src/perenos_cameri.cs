using UnityEngine;
using UnityEngine.UI;

public class perenos_cameri : MonoBehaviour
{
    public GameObject jump_btn, fly_btn, run_btn, spy_btn, Loads;
    public Transform text1;
    public Text fl_best, jm_best, rn_best, sp_best, gs_best;
    public RectTransform zv_fly, zv_run, zv_jum, zv_spy;
    private bool jmp = false, fli = false, ryn = false, spy = false;
    public Vector3 jump_cam = new Vector3(0f, 0f, 0f), fly_cam = new Vector3(0f, 0f, 0f), run_cam = new Vector3(0f, 0f, 0f), spy_cam = new Vector3(0f, 0f, 0f);
    private float timego = 1.5f;

    void Start()
    {
        fl_best.text = PlayerPrefs.GetInt("best").ToString();
        jm_best.text = PlayerPrefs.GetInt("bestj").ToString();
        rn_best.text = PlayerPrefs.GetInt("bestr").ToString();
        sp_best.text = PlayerPrefs.GetInt("bests").ToString();
        gs_best.text = PlayerPrefs.GetInt("bestgs").ToString();

        int repptree = PlayerPrefs.GetInt("best");
        int repptree2 = PlayerPrefs.GetInt("bestj");
        int repptree3 = PlayerPrefs.GetInt("bestr");
        int repptree5 = PlayerPrefs.GetInt("bests");

        if (repptree == 0) zv_fly.anchoredPosition = new Vector2(0f, 0f);
        else if (repptree > 0 && repptree < 5) zv_fly.anchoredPosition = new Vector2(50f, 0f);
        else if (repptree > 4 && repptree < 11) zv_fly.anchoredPosition = new Vector2(100f, 0f);
        else if (repptree > 10 && repptree < 21) zv_fly.anchoredPosition = new Vector2(150f, 0f);
        else if (repptree > 20 && repptree < 30) zv_fly.anchoredPosition = new Vector2(200f, 0f);
        else if (repptree > 29) zv_fly.anchoredPosition = new Vector2(250f, 0f);


        if (repptree2 == 0) zv_jum.anchoredPosition = new Vector2(0f, 0f);
        else if (repptree2 > 0 && repptree2 < 5) zv_jum.anchoredPosition = new Vector2(50f, 0f);
        else if (repptree2 > 4 && repptree2 < 11) zv_jum.anchoredPosition = new Vector2(100f, 0f);
        else if (repptree2 > 10 && repptree2 < 21) zv_jum.anchoredPosition = new Vector2(150f, 0f);
        else if (repptree2 > 20 && repptree2 < 30) zv_jum.anchoredPosition = new Vector2(200f, 0f);
        else if (repptree2 > 29) zv_jum.anchoredPosition = new Vector2(250f, 0f);


        if (repptree3 == 0) zv_run.anchoredPosition = new Vector2(0f, 0f);
        else if (repptree3 > 0 && repptree3 < 5) zv_run.anchoredPosition = new Vector2(50f, 0f);
        else if (repptree3 > 4 && repptree3 < 11) zv_run.anchoredPosition = new Vector2(100f, 0f);
        else if (repptree3 > 10 && repptree3 < 21) zv_run.anchoredPosition = new Vector2(150f, 0f);
        else if (repptree3 > 20 && repptree3 < 30) zv_run.anchoredPosition = new Vector2(200f, 0f);
        else if (repptree3 > 29) zv_run.anchoredPosition = new Vector2(250f, 0f);

        if (repptree5 == 0) zv_spy.anchoredPosition = new Vector2(0f, 0f);
        else if (repptree5 > 0 && repptree5 < 5) zv_spy.anchoredPosition = new Vector2(50f, 0f);
        else if (repptree5 > 4 && repptree5 < 8) zv_spy.anchoredPosition = new Vector2(100f, 0f);
        else if (repptree5 > 7 && repptree5 < 10) zv_spy.anchoredPosition = new Vector2(150f, 0f);
        else if (repptree5 > 9 && repptree5 < 15) zv_spy.anchoredPosition = new Vector2(200f, 0f);
        else if (repptree5 > 14) zv_spy.anchoredPosition = new Vector2(250f, 0f);
    }

    void Update()
    {
        if (jmp)
        {
            transform.position = Vector3.MoveTowards(transform.position, jump_cam, 25f * Time.deltaTime);
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(0f, 300f, 270f), 130f * Time.deltaTime);
            timego -= Time.deltaTime;
        }
        else if (fli)
        {
            transform.position = Vector3.MoveTowards(transform.position, fly_cam, 25f * Time.deltaTime);
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(6f, 265f, 0), 40f * Time.deltaTime);
            timego -= Time.deltaTime;
        }
        else if (ryn)
        {
            transform.position = Vector3.MoveTowards(transform.position, run_cam, 25f * Time.deltaTime);
            timego -= Time.deltaTime;
        }
        else if (spy)
        {
            transform.position = Vector3.MoveTowards(transform.position, spy_cam, 25f * Time.deltaTime);
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(6f, 305f, 0f), 40f * Time.deltaTime);
            timego -= Time.deltaTime;
        }

        if (timego < 0.2f)
        {
            if (jmp) text1.eulerAngles = new Vector3(0, 0, 0);
            Loads.SetActive(true);
        }
        if (timego < 0)
        {
            if (jmp) Application.LoadLevel(2);
            else if (fli) Application.LoadLevel(1);
            else if (ryn) Application.LoadLevel(3);
            else if (spy) Application.LoadLevel(4);
            enabled = false;
        }
    }


    public void GoJump()
    {
        jmp = true;
        jump_btn.SetActive(false);
        fly_btn.SetActive(false);
        run_btn.SetActive(false);
        spy_btn.SetActive(false);
    }

    public void GoFly()
    {
        fli = true;
        jump_btn.SetActive(false);
        fly_btn.SetActive(false);
        run_btn.SetActive(false);
        spy_btn.SetActive(false);
    }

    public void GoRun()
    {
        ryn = true;
        jump_btn.SetActive(false);
        fly_btn.SetActive(false);
        run_btn.SetActive(false);
        spy_btn.SetActive(false);
    }

    public void GoSpy()
    {
        spy = true;
        jump_btn.SetActive(false);
        fly_btn.SetActive(false);
        run_btn.SetActive(false);
        spy_btn.SetActive(false);
    }

    public void GoGS()
    {
        Application.LoadLevel(5);
    }
}
