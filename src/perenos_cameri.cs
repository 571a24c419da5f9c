/*
 * Runs the mode-select screen. Start shows each stored best score and slides a star bar to one of
 * six steps by that score. A Go method hides the four mode buttons and sets its flag. Update then
 * moves and turns this object toward that mode's camera pose while a 1.5 second timer runs down,
 * shows the loading overlay near the end, and loads the mode's scene. GoGS loads its scene at
 * once, with no transition.
 */
using UnityEngine;
using UnityEngine.UI;

public class perenos_cameri : MonoBehaviour
{
    public GameObject jump_btn, fly_btn, run_btn, spy_btn, Loads;
    public Transform text1;
    public Text fl_best, jm_best, rn_best, sp_best, gs_best;
    public RectTransform zv_fly, zv_run, zv_jum, zv_spy;
    /// <summary>
    /// Each Go method sets one of these and hides all four buttons; if several were set, Update
    /// favours jmp, then fli, ryn and spy.
    /// </summary>
    private bool jmp = false, fli = false, ryn = false, spy = false;
    /// <summary>
    /// Public, so the target camera positions come from the Inspector; the zero defaults apply
    /// otherwise.
    /// </summary>
    public Vector3 jump_cam = new Vector3(0f, 0f, 0f), fly_cam = new Vector3(0f, 0f, 0f), run_cam = new Vector3(0f, 0f, 0f), spy_cam = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Counts down only after a mode is chosen; the overlay appears below 0.2 and the scene loads
    /// below 0, so the move lasts 1.5 seconds.
    /// </summary>
    private float timego = 1.5f;

    void Start()
    {
        fl_best.text = PlayerPrefs.GetInt("best").ToString();
        jm_best.text = PlayerPrefs.GetInt("bestj").ToString();
        rn_best.text = PlayerPrefs.GetInt("bestr").ToString();
        sp_best.text = PlayerPrefs.GetInt("bests").ToString();
        gs_best.text = PlayerPrefs.GetInt("bestgs").ToString();

        int best_fly = PlayerPrefs.GetInt("best");
        int best_jump = PlayerPrefs.GetInt("bestj");
        int best_run = PlayerPrefs.GetInt("bestr");
        int best_spy = PlayerPrefs.GetInt("bests");

        // Six steps of 50 units: 0, 1-4, 5-10, 11-20, 21-29, and 30 and up; a best of 7 puts the
        // bar at x 100. A negative value matches no branch and leaves the bar where it is.
        if (best_fly == 0) zv_fly.anchoredPosition = new Vector2(0f, 0f);
        else if (best_fly > 0 && best_fly < 5) zv_fly.anchoredPosition = new Vector2(50f, 0f);
        else if (best_fly > 4 && best_fly < 11) zv_fly.anchoredPosition = new Vector2(100f, 0f);
        else if (best_fly > 10 && best_fly < 21) zv_fly.anchoredPosition = new Vector2(150f, 0f);
        else if (best_fly > 20 && best_fly < 30) zv_fly.anchoredPosition = new Vector2(200f, 0f);
        else if (best_fly > 29) zv_fly.anchoredPosition = new Vector2(250f, 0f);


        if (best_jump == 0) zv_jum.anchoredPosition = new Vector2(0f, 0f);
        else if (best_jump > 0 && best_jump < 5) zv_jum.anchoredPosition = new Vector2(50f, 0f);
        else if (best_jump > 4 && best_jump < 11) zv_jum.anchoredPosition = new Vector2(100f, 0f);
        else if (best_jump > 10 && best_jump < 21) zv_jum.anchoredPosition = new Vector2(150f, 0f);
        else if (best_jump > 20 && best_jump < 30) zv_jum.anchoredPosition = new Vector2(200f, 0f);
        else if (best_jump > 29) zv_jum.anchoredPosition = new Vector2(250f, 0f);


        if (best_run == 0) zv_run.anchoredPosition = new Vector2(0f, 0f);
        else if (best_run > 0 && best_run < 5) zv_run.anchoredPosition = new Vector2(50f, 0f);
        else if (best_run > 4 && best_run < 11) zv_run.anchoredPosition = new Vector2(100f, 0f);
        else if (best_run > 10 && best_run < 21) zv_run.anchoredPosition = new Vector2(150f, 0f);
        else if (best_run > 20 && best_run < 30) zv_run.anchoredPosition = new Vector2(200f, 0f);
        else if (best_run > 29) zv_run.anchoredPosition = new Vector2(250f, 0f);

        // Spy uses lower steps: 0, 1-4, 5-7, 8-9, 10-14, and 15 and up, so a best of 8 already
        // gives x 150.
        if (best_spy == 0) zv_spy.anchoredPosition = new Vector2(0f, 0f);
        else if (best_spy > 0 && best_spy < 5) zv_spy.anchoredPosition = new Vector2(50f, 0f);
        else if (best_spy > 4 && best_spy < 8) zv_spy.anchoredPosition = new Vector2(100f, 0f);
        else if (best_spy > 7 && best_spy < 10) zv_spy.anchoredPosition = new Vector2(150f, 0f);
        else if (best_spy > 9 && best_spy < 15) zv_spy.anchoredPosition = new Vector2(200f, 0f);
        else if (best_spy > 14) zv_spy.anchoredPosition = new Vector2(250f, 0f);
    }

    void Update()
    {
        if (jmp)
        {
            // Every mode travels at 25 units per second, so a target farther than about 37.5 units
            // is not reached before the scene loads.
            transform.position = Vector3.MoveTowards(transform.position, jump_cam, 25f * Time.deltaTime);
            // Jump also rolls the camera toward (0, 300, 270) at 130 degrees per second; fly and
            // spy turn at 40, and run only moves.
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
            // Only the jump mode resets text1's rotation before the overlay appears.
            if (jmp) text1.eulerAngles = new Vector3(0, 0, 0);
            Loads.SetActive(true);
        }
        if (timego < 0)
        {
            // Scene build indices are jump 2, fly 1, run 3 and spy 4.
            if (jmp) Application.LoadLevel(2);
            else if (fli) Application.LoadLevel(1);
            else if (ryn) Application.LoadLevel(3);
            else if (spy) Application.LoadLevel(4);
            // Disabling the component stops Update, so the load is requested only once.
            enabled = false;
        }
    }


    /// <summary>
    /// Hiding all four buttons keeps a second mode from being chosen during the transition.
    /// </summary>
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
        // Skips the camera move and the loading overlay.
        Application.LoadLevel(5);
    }
}
