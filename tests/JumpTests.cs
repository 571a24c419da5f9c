// The jump level's jobs (level 2) and the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

public class JumpTests : GameTest
{
    /// <summary>
    /// Blocks are the objects named by a bare integer, sorted by number so 10 follows 9.
    /// </summary>
    static GameObject[] Tower() => Host.Objects.Where(g => int.TryParse(g.name, out _)).OrderBy(g => int.Parse(g.name)).ToArray();

    static void Start()
    {
        Load(2);
        Do("press", "release", "frames 1");
    }

    [Fact]
    public void Pressing_starts_the_level()
    {
        Load(2);
        Do("frames 2");
        // Before any press the three scripts are off and no numbered block exists; selecting names
        // makes a failure list what was found.
        Assert.False(Get<telik>("telik").enabled);
        Assert.False(Get<bloki>("Bob").enabled);
        Assert.False(Get<jump>("Bob").enabled);
        Assert.Empty(Tower().Select(g => g.name));
        Do("press");
        Assert.True(Get<telik>("telik").enabled);
        Assert.True(Get<bloki>("Bob").enabled);
        Assert.True(Get<jump>("Bob").enabled);
        Assert.False(Shown("nachalnoe_menu"));
        Do("release");
    }

    [Fact]
    public void Tower_of_329_blocks_easy_kinds_first_moving_parts_placed_once()
    {
        Start();
        GameObject[] tower = Tower();
        // Names run 0 to 328 with none missing, and block i sits at y = -1 + 3i, so block 10 is at
        // 29.
        Assert.Equal(Enumerable.Range(0, 329).Select(i => i.ToString()), tower.Select(b => b.name));
        Assert.All(tower, b => Near(-1 + 3 * int.Parse(b.name), b.transform.position.y));
        Assert.All(tower.Take(4), b => Assert.Contains(b.tag, new[] { "b4", "b5" }));
        GameObject[] b3 = tower.Where(b => b.tag == "b3").ToArray(), b5 = tower.Where(b => b.tag == "b5").ToArray();
        // b3 parts take z anywhere in ±2.5, with over ten distinct values, and b5 parts only -2,
        // -1, 0 or 1; the placing scripts end disabled, so each part is placed once.
        Assert.All(b3, b => Assert.InRange(b.transform.GetChild(0).position.z, -2.5f, 2.5f));
        Assert.True(b3.Select(b => b.transform.GetChild(0).position.z).Distinct().Count() > 10);
        Assert.All(b5, b => Assert.Contains(b.transform.GetChild(0).position.z, new[] { -2f, -1f, 0f, 1f }));
        Assert.All(b3, b => Assert.False(b.GetComponent<blok3_pos>().enabled));
        Assert.All(b5, b => Assert.False(b.GetComponent<blok5_pos>().enabled));
    }

    [Fact]
    public void Zones_switch_the_blocks_moving_parts_and_the_last_removes_them()
    {
        Start();
        GameObject b1 = Tower().First(b => b.tag == "b1"), b3 = Tower().First(b => b.tag == "b3");
        // The near zone leaves the b3 mover off but opens b1's part, whose two children stand at z
        // -3 and 3 after 200 frames; leaving turns b1's script off.
        Do($"send Vkl_blizkie_objecti OnTriggerEnter {b3.name}", $"send Vkl_blizkie_objecti OnTriggerEnter {b1.name}", "frames 200");
        Assert.False(b3.GetComponent<rabota_bloka_3>().enabled);
        Assert.True(b1.transform.GetChild(0).gameObject.activeSelf);
        Near(-3, b1.transform.GetChild(0).GetChild(0).position.z);
        Near(3, b1.transform.GetChild(0).GetChild(1).position.z);
        Do($"send Vkl_blizkie_objecti OnTriggerExit {b1.name}");
        Assert.False(b1.GetComponent<rabota_bloka>().enabled);
        float z = b3.transform.GetChild(0).position.z;
        // The far zone turns the b3 mover on and shifts its part within 20 frames; leaving turns
        // it off again.
        Do($"send Vkl_dalekie_objecti OnTriggerEnter {b3.name}", "frames 20");
        Assert.True(b3.GetComponent<rabota_bloka_3>().enabled);
        Assert.NotEqual(z, b3.transform.GetChild(0).position.z);
        Do($"send Vkl_dalekie_objecti OnTriggerExit {b3.name}");
        Assert.False(b3.GetComponent<rabota_bloka_3>().enabled);
        // The removal zone destroys a block but not Bob; a frame passes first, as Unity's Destroy
        // takes effect at the end of the frame.
        Do($"send Vikl_objekti OnTriggerEnter {b3.name}", "send Vikl_objekti OnTriggerEnter Bob", "frames 1");
        Assert.True(b3 == null);
        Assert.NotNull(Obj("Bob"));
    }

    [Fact]
    public void Tower_scenery_fires_spins_and_follows()
    {
        Load(2);
        Do("frames 6");
        // Of six scenery animators only the second runs at first; by 60 frames, after three cannon
        // triggers, all but the first run and there is one blust.
        Animator[] anims = Enumerable.Range(0, 6).Select(i => Obj("w32_anima").transform.GetChild(i).GetComponent<Animator>()).ToArray();
        Assert.Equal(new[] { false, true, false, false, false, false }, anims.Select(a => a.enabled));
        Do("frames 54", "send vistrel_pushki OnTriggerEnter b2", "send vistrel_pushki OnTriggerEnter b2", "send vistrel_pushki OnTriggerEnter Bob");
        Assert.Equal(new[] { false, true, true, true, true, true }, anims.Select(a => a.enabled));
        Assert.Equal(1, Host.Objects.Count(g => g.name == "blust"));
        Same(Quaternion.Euler(240, 0, 0), Obj("wh_Krutilka").transform.rotation);
        Vector3 bob = Obj("Bob").transform.position, cam = Obj("Main Camera").transform.position;
        // The camera keeps x 13.386, rides 2.27 above Bob and matches his z.
        Assert.Equal(new[] { 13.386f, bob.y + 2.27f, bob.z }, new[] { cam.x, cam.y, cam.z });
        Load(4);
        Do("frames 1");
        // In level 4 the thread runs from nitka to konec, which lies at z -15.
        LineRenderer thread = Get<LineRenderer>("nitka");
        Assert.Equal(Obj("nitka").transform.position, thread.GetPosition(0));
        Assert.Equal(Obj("konec").transform.position, thread.GetPosition(1));
        Near(-15, thread.GetPosition(1).z);
    }

    [Fact]
    public void Jump_run_moves_jumps_rides_scores_and_ends()
    {
        Start();
        Transform bob = Obj("Bob").transform;
        // Axis 1 for 40 frames carries Bob to z 2.9 at run speed 1, with povorot turned 90° about
        // y.
        Do("axis 1", "frames 40");
        Near(2.9f, bob.position.z);
        Near(1, Get<Animator>("prijki").GetFloat("speed"));
        Same(Quaternion.Euler(0, 90, 0), Obj("povorot").transform.rotation);
        Do("axis 0", "send Bob OnTriggerEnter blok");
        float before = Get<Rigidbody>("Bob").velocity.y;
        Do("tap");
        Assert.Equal(1, Said("sound zvukprijka"));
        // The tap after the blok landing adds 84 upward; 0.392 matches gravity over two 0.02 s
        // steps, 9.81 × 0.04.
        Near(before + 84 - 0.392f, Get<Rigidbody>("Bob").velocity.y);
        Assert.False(Get<Animator>("prijki").GetBool("begb"));
        Do("send Bob OnCollisionEnter hodba");
        Assert.True(Get<Animator>("prijki").GetBool("begb"));
        // Staying in zahvat ties Bob to the platform, so moving it 1 along x carries him to 3.5;
        // leaving unties him.
        Do("send Bob OnTriggerStay zahvat");
        Transform platform = Obj("zahvat").transform;
        platform.position = platform.position + new Vector3(1, 0, 0);
        Near(3.5f, bob.position.x);
        Do("send Bob OnTriggerExit zahvat");
        Assert.True(bob.parent == null);
        Do("send Bob OnTriggerEnter score", "frames 1");
        Assert.Equal("1", Text("text_score"));
        Assert.Equal("1", Text("text_score1"));
        Assert.Equal(1, Said("sound zvukmonetki"));
        Assert.Null(Obj("score"));
        Do("escape");
        Assert.True(Shown("menu"));
        Assert.Equal("1", Text("text_score_pause"));
        // Ending stores bestj, shows the explosion and detaches telo; the end menu follows 40
        // frames later and Bob is gone 20 after that.
        Do("click pauseDel", "send Bob OnTriggerEnter end");
        Assert.Equal(1, PlayerPrefs.GetInt("bestj"));
        Assert.Equal("1", Text("text_score_end"));
        Assert.True(Shown("boom"));
        Assert.True(Obj("telo").transform.parent == null);
        Do("frames 40");
        Assert.True(Shown("endmenu"));
        Do("frames 20");
        Assert.True(bob == null);
    }

    [Fact]
    public void Jump_needs_a_landing_each_time_and_moves_stay_within_the_tower()
    {
        Start();
        Transform bob = Obj("Bob").transform;
        // Only the tap after the landing jumps: the one before it and the second one after give no
        // sound.
        Do("tap", "send Bob OnTriggerEnter blok", "tap", "tap");
        Assert.Equal(1, Said("sound zvukprijka"));
        // A tilt of -0.4 mirrors the axis run to z -2.9 at the same speed 1, so moves stop at one
        // bound on each side.
        Do("tilt -0.4", "frames 40");
        Near(-2.9f, bob.position.z);
        Near(1, Get<Animator>("prijki").GetFloat("speed"));
    }

    [Fact]
    public void Every_second_end_shows_an_ad()
    {
        // Said counts output across both runs, so one ad over two ends means every second end.
        for (int run = 0; run < 2; run++)
        {
            Start();
            Do("send Bob OnTriggerEnter end", "frames 40");
        }
        Assert.Equal(1, Said("interstitial ad shown"));
    }

    [Fact]
    public void Interstitial_shows_0_65_s_after_the_request()
    {
        Load(2);
        // At 0.02 s a frame, 32 frames (0.64 s) fall short of 0.65 s and 34 (0.68 s) pass it.
        Do("frames 1", "click Reklamiruiu", "frames 32");
        Assert.Equal(0, Said("interstitial ad shown"));
        Do("frames 2");
        Assert.Equal(1, Said("interstitial ad shown"));
    }
}
