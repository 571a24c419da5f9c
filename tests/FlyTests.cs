// The fly level's jobs (level 1) and the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

public class FlyTests : GameTest
{
    [Fact]
    public void Fly_run_from_the_first_tap_to_the_end()
    {
        Load(1);
        // Five frames without input leave time stopped and Bob at z 0.
        Do("frames 5");
        Assert.Equal(0, Time.timeScale);
        Transform bob = Obj("Bob").transform;
        Near(0, bob.position.z);
        // The first tap starts the run: time 1, start menu hidden, one flight sound, the flight
        // animation on and an upward kick.
        Do("tap");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("startmenu"));
        Assert.Equal(1, Said("sound zvukpoleta"));
        Assert.True(Get<Animator>("bobanim").GetBool("polet"));
        Assert.InRange(Get<Rigidbody>("Bob").velocity.y, 79, 80);
        Do("frames 20");
        // After 20 frames Bob is about 3 along z, with the camera trailing about 3.2 behind.
        Assert.InRange(bob.position.z, 2.9f, 3.1f);
        Assert.InRange(Obj("Main Camera").transform.position.z, bob.position.z - 3.3f, bob.position.z - 3.1f);
        Do("send Bob OnTriggerEnter score");
        Assert.Equal("1", Text("text"));
        Assert.Equal("1", Text("text1"));
        Assert.Equal(1, Said("sound zvukmonetki"));
        Do("escape");
        Assert.True(Shown("menu"));
        Assert.Equal(0, Time.timeScale);
        // The pause screen shows the score 1 against a best of 0.
        Assert.Equal("1", Text("text_score_pause"));
        Assert.Equal("0", Text("text_score_pause_best"));
        // pauseDel resumes the run; the end trigger then raises the best to 1 and stores it.
        Do("click pauseDel", "send Bob OnTriggerEnter end");
        Assert.True(Get<Animator>("bobanim").GetBool("end"));
        Assert.Equal("1", Text("text_score_end"));
        Assert.Equal("1", Text("text_score_end_best"));
        Assert.Equal(1, PlayerPrefs.GetInt("best"));
        Assert.True(Shown("boom"));
        // Said counts all output, so one explosion sound after a second end trigger shows the end
        // plays once.
        Do("send Bob OnTriggerEnter end", "frames 40");
        Assert.Equal(1, Said("sound zvukvzriva"));
        Assert.True(Shown("endmenu"));
        // Bob is gone 160 frames after the end; == is used, the form in which a destroyed object
        // equals null.
        Do("frames 120");
        Assert.True(bob == null);
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(4, true)]
    public void End_menu_waits_for_the_ad_in_one_run_of_three(int seed, bool ad)
    {
        // Seed 1 gives a run without an ad and seed 4 one with; the ad keeps the end menu hidden 7
        // frames after the end, and both cases show it by 37.
        Random.InitState(seed);
        Load(1);
        Do("tap", "send Bob OnTriggerEnter end", "frames 7");
        Assert.Equal(!ad, Shown("endmenu"));
        Do("frames 30");
        Assert.True(Shown("endmenu"));
        Assert.Equal(ad ? 1 : 0, Said("interstitial ad shown"));
    }

    [Fact]
    public void A_best_not_beaten_stays()
    {
        PlayerPrefs.SetInt("best", 5);
        Load(1);
        Do("tap", "send Bob OnTriggerEnter score", "send Bob OnTriggerEnter end");
        Assert.Equal("5", Text("text_score_end_best"));
        Assert.Equal(5, PlayerPrefs.GetInt("best"));
    }

    [Fact]
    public void Escape_pauses_only_during_a_run()
    {
        Load(1);
        // Escape before the first tap, or once the end menu is up, neither opens the pause menu
        // nor stops time.
        Do("frames 1", "escape");
        Assert.False(Shown("menu"));
        Do("tap", "send Bob OnTriggerEnter end", "frames 40", "escape");
        Assert.False(Shown("menu"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Slot_4_with_the_spider_passed_plays_the_second_animators()
    {
        // podiumpos 4 with a spider best of 15 makes levels 1, 2 and 4 use bobanim2 in place of
        // bobanim.
        Prefs(("podiumpos", 4), ("bests", 15));
        Load(1);
        Do("tap");
        Assert.True(Get<Animator>("bobanim2").GetBool("polet"));
        Assert.False(Get<Animator>("bobanim").GetBool("polet"));
        Load(2);
        Do("press", "release", "send Bob OnCollisionEnter hodba");
        Assert.True(Get<Animator>("bobanim2").GetBool("begb"));
        Load(4);
        Do("press");
        Assert.True(Get<Animator>("bobanim2").GetBool("lev"));
        Do("release");
    }

    [Fact]
    public void Course_puts_gates_and_obstacles_ahead_and_removes_what_is_passed()
    {
        Load(1);
        Do("tap");
        // The first gate is placed 35 ahead at a height between -4.5 and -0.5.
        Transform first = Obj("vorota").transform;
        Near(35, first.position.z);
        Assert.InRange(first.position.y, -4.5f, -0.5f);
        // After 1500 frames the first gate is destroyed, and each gate or obstacle left lies from
        // 30 behind to 40 ahead of Bob.
        Do("frames 1500");
        Transform bob = Obj("Bob").transform;
        Assert.True(first == null);
        string[] obstacles = { "stena", "truby", "kolca" };
        GameObject[] course = Host.Objects.Where(g => g.name == "vorota" || obstacles.Contains(g.name)).ToArray();
        Assert.Contains(course, g => obstacles.Contains(g.name));
        Assert.All(course, g => Assert.InRange(g.transform.position.z, bob.position.z - 30, bob.position.z + 40));
        // More than five rocks stay off to the side, x from -69 to -50, scaled 0.5 to 1.5.
        GameObject[] rocks = Host.Objects.Where(g => g.name == "kamen" || g.name == "skala").ToArray();
        Assert.True(rocks.Length > 5);
        Assert.All(rocks, r => Assert.InRange(r.transform.position.x, -69, -50));
        Assert.All(rocks, r => Assert.InRange(r.transform.localScale.x, 0.5f, 1.5f));
    }
}
