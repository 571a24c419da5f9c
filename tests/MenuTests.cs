// The menu's jobs (level 0) and the rules they rest on.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Stars in the order fly, jump, run, spider; a star's x shows its tier.
    /// </summary>
    static readonly string[] stars = { "zv_fly", "zv_jum", "zv_run", "zv_spy" };

    [Fact]
    public void Menu_shows_best_scores_and_stars()
    {
        // Bests 3, 7, 15 and 12 put the four stars at 50, 100, 150 and 200; the gs best has text
        // only.
        Prefs(("best", 3), ("bestj", 7), ("bestr", 15), ("bests", 12), ("bestgs", 9));
        Load(0);
        Do("frames 1");
        Assert.Equal(new[] { "3", "7", "15", "12", "9" }, new[] { "fl_best", "jm_best", "rn_best", "sp_best", "gs_best" }.Select(Text));
        Assert.Equal(new[] { 50f, 100f, 150f, 200f }, stars.Select(s => Get<RectTransform>(s).anchoredPosition.x));
    }

    [Theory]
    [InlineData(0, 0, 0)]
    [InlineData(4, 50, 50)]
    [InlineData(5, 100, 100)]
    [InlineData(7, 100, 100)]
    [InlineData(8, 100, 150)]
    [InlineData(10, 100, 200)]
    [InlineData(11, 150, 200)]
    [InlineData(14, 150, 200)]
    [InlineData(15, 150, 250)]
    [InlineData(20, 150, 250)]
    [InlineData(21, 200, 250)]
    [InlineData(29, 200, 250)]
    [InlineData(30, 250, 250)]
    public void Star_tiers_at_their_edges(int best, float x, float spiderX)
    {
        // The first three reach 50 by 4, 100 at 5, 150 at 11, 200 at 21 and 250 at 30; the
        // spider's tiers come sooner, so a best of 8 gives 100 against 150 and 15 gives 150
        // against 250.
        Prefs(("best", best), ("bestj", best), ("bestr", best), ("bests", best));
        Load(0);
        Do("frames 1");
        Assert.Equal(new[] { x, x, x, spiderX }, stars.Select(s => Get<RectTransform>(s).anchoredPosition.x));
    }

    [Theory]
    [InlineData("GoFly", 1, true)]
    [InlineData("GoJump", 2, true)]
    [InlineData("GoRun", 3, false)]
    [InlineData("GoSpy", 4, true)]
    public void Game_button_flies_the_camera_there_then_loads(string button, int level, bool turns)
    {
        Load(0);
        // Ten frames after a game button the buttons are hidden and the camera is about 15.62 from
        // the origin: √425 ≈ 20.62, the length of (0, 5, -20), less 5.
        Do("frames 1", "click " + button, "frames 10");
        Assert.DoesNotContain(new[] { "jump_btn", "fly_btn", "run_btn", "spy_btn" }, Shown);
        Transform cam = Obj("Main Camera").transform;
        Near(new Vector3(0, 5, -20).magnitude - 5, cam.position.magnitude);
        // A w below 0.9999 means the camera has turned; of these four buttons only run leaves it
        // unturned.
        Assert.Equal(turns, cam.rotation.w < 0.9999f);
        // The loading screen appears 60 to 70 frames after the click and the level changes 70 to
        // 80 frames after it.
        Do("frames 50");
        Assert.False(Shown("Loads"));
        Do("frames 10");
        Assert.True(Shown("Loads"));
        Assert.Equal(0, Application.loadedLevel);
        Do("frames 10");
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void Other_game_button_loads_level_5_at_once()
    {
        Load(0);
        // The other game button asks for level 5 at once, and a second line says it has no scene.
        Do("click GoGS", "frames 1");
        Assert.Equal(1, Said("level 5"));
        Assert.Equal(1, Said("level 5 has no scene in these files"));
    }

    static Animator[] Podium() => Enumerable.Range(0, 5).Select(i => Get<Animator>("pers" + i)).ToArray();

    [Fact]
    public void Podium_turns_to_the_stored_slot_and_steps()
    {
        // Slot 2 marks pers2; with these bests bat_ochki is the only pair of glasses shown.
        Prefs(("podiumpos", 2), ("bestj", 30), ("best", 29), ("bestr", 30), ("bests", 15));
        Load(0);
        Do("frames 1");
        Assert.Equal(new[] { false, false, true, false, false }, Podium().Select(a => a.GetBool("New Bool")));
        Assert.Equal(new[] { false, true, false, false }, new[] { "hipster_ochki", "bat_ochki", "super_ochki", "spider_ochki" }.Select(Shown));
        // One step right moves to slot 3, stores it and by 300 frames turns the podium to (270,
        // 423, 0).
        Do("click PlusPodium true", "frames 300");
        Assert.Equal(new[] { false, false, false, true, false }, Podium().Select(a => a.GetBool("New Bool")));
        Assert.Equal(3, PlayerPrefs.GetInt("podiumpos"));
        Same(Quaternion.Euler(270, 423, 0), Obj("podium").transform.rotation);
    }

    [Theory]
    [InlineData(4, "true")]
    [InlineData(0, "false")]
    public void Podium_goes_no_further_than_its_ends(int slot, string step)
    {
        // A step past either end, right from 4 or left from 0, leaves the slot and its mark as
        // they were.
        PlayerPrefs.SetInt("podiumpos", slot);
        Load(0);
        Do("frames 1", "click PlusPodium " + step);
        Assert.Equal(slot, PlayerPrefs.GetInt("podiumpos"));
        Assert.True(Podium()[slot].GetBool("New Bool"));
    }

    [Fact]
    public void Rate_prompt_on_the_fourth_launch()
    {
        // A stored count of 3 becomes 4 on this launch, which asks the question and hides the
        // rating button.
        PlayerPrefs.SetInt("RaziZahodov", 3);
        Load(0);
        Do("frames 1");
        Assert.Equal(4, PlayerPrefs.GetInt("RaziZahodov"));
        Assert.True(Shown("Panel_nravitsya"));
        Assert.False(Shown("KnopkaOcenki"));
        Do("click NoLike");
        Assert.False(Shown("Panel_nravitsya"));
        // A yes stores nole 1 and opens the rating panel; after a later yes and both store buttons
        // the panel is closed, nole is 0 and each store page has opened once.
        Do("click YesLike");
        Assert.Equal(1, PlayerPrefs.GetInt("nole"));
        Assert.True(Shown("Panel_DoYourated"));
        Do("click ClosedoYouRate");
        Assert.False(Shown("Panel_DoYourated"));
        Do("click YesLike", "click OpenMarket", "click GoToAdvenrureMarket");
        Assert.False(Shown("Panel_DoYourated"));
        Assert.Equal(0, PlayerPrefs.GetInt("nole"));
        Assert.Equal(1, Said("open market://details?id=com.example.AngryBob3D"));
        Assert.Equal(1, Said("open market://details?id=com.example.AngtyBobStory"));
    }

    [Fact]
    public void Later_launches_skip_the_prompt_and_show_the_rating_button_after_a_yes()
    {
        // Here count 4 becomes 5, no question is asked, and the stored yes (nole 1) shows the
        // rating button.
        Prefs(("RaziZahodov", 4), ("nole", 1));
        Load(0);
        Do("frames 1");
        Assert.Equal(5, PlayerPrefs.GetInt("RaziZahodov"));
        Assert.False(Shown("Panel_nravitsya"));
        Assert.True(Shown("KnopkaOcenki"));
    }

    [Fact]
    public void Labyrinth_recommendation_is_followed_once()
    {
        Load(0);
        Do("frames 1");
        Assert.True(Shown("knopka"));
        Do("click Recomender");
        Assert.False(Shown("knopka"));
        Assert.Equal(1, Said("open market://details?id=com.example.labyrinth"));
        // The reload checks that the followed recommendation stays hidden.
        Load(0);
        Do("frames 1");
        Assert.False(Shown("knopka"));
    }

    [Fact]
    public void Ad_banner_shows_only_when_online()
    {
        // Offline the banner stays hidden and destroy_erc off; once online, a reload shows it.
        Load(0);
        Do("frames 1");
        Assert.False(Shown("recl"));
        Assert.False(Get<destroy_erc>("Main Camera").enabled);
        Do("online");
        Load(0);
        Do("frames 1");
        Assert.True(Shown("recl"));
    }

    [Theory]
    [InlineData(1024, 768, 70)]
    [InlineData(1280, 800, 65)]
    [InlineData(1280, 720, 60)]
    public void Field_of_view_fits_the_screen(int width, int height, float fieldOfView)
    {
        // The script keeps the first ratio it sees for the whole run; each case starts it afresh.
        FieldInfo ratio = typeof(DiagonalChanger).GetField("coeficientDiagonali", BindingFlags.NonPublic | BindingFlags.Static);
        // Cleared before the load so this case's screen sets the ratio: 4:3 gives 70, 16:10 gives
        // 65 and 16:9 gives 60.
        ratio.SetValue(null, 0f);
        Do($"screen {width} {height}");
        Load(0);
        Do("frames 1");
        // Cleared again so this case's ratio does not carry into later tests.
        ratio.SetValue(null, 0f);
        Assert.Equal(fieldOfView, Get<Camera>("Main Camera").fieldOfView);
    }

    [Theory]
    [InlineData(1, "resTart", 1, 0)]
    [InlineData(1, "startGame", 1, 0)]
    [InlineData(1, "startGameLVL2", 2, 0)]
    [InlineData(1, "returnMenu", 0, 1)]
    [InlineData(0, "Startlvl", 1, 0)]
    [InlineData(2, "ReturnToMenu", 0, 1)]
    public void Buttons_load_their_level(int level, string button, int loaded, float timeScale)
    {
        Load(level);
        Do("frames 1");
        // Time is stopped before the click to show which buttons restart it: only the two returns
        // to the menu set it to 1.
        Time.timeScale = 0;
        Do("click " + button, "frames 1");
        Assert.Equal(loaded, Application.loadedLevel);
        // When the button reloads the same level, the first Load's own level line makes the count
        // 2.
        Assert.Equal(level == loaded ? 2 : 1, Said("level " + loaded));
        Assert.Equal(timeScale, Time.timeScale);
    }

    [Fact]
    public void Pause_button_resumes_and_video_button_opens_the_store()
    {
        Load(1);
        Do("tap", "escape");
        Assert.True(Shown("menu"));
        // pauseDel hides the menu and resumes time.
        Do("click pauseDel");
        Assert.False(Shown("menu"));
        Assert.Equal(1, Time.timeScale);
        Do("click ReclamVideo");
        Assert.Equal(1, Said("open https://play.google.com/store/apps/details?id=iam.RenleTro.FlappyBob3D"));
    }
}
