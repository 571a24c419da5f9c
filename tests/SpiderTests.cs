// The spider level's jobs (level 4) and the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays level 4 through the shared GameTest harness: Do scripts input and frame steps, then the
/// tests read scene objects, components, sounds and saved prefs. Each test loads the level fresh
/// and checks one of three things: a full run from the paused start to Bob's removal, a cast with
/// nothing to hit, or the layout and naming of course sections.
/// </summary>
public class SpiderTests : GameTest
{
    [Fact]
    public void Swing_casts_pulls_drops_scores_and_ends()
    {
        Load(4);
        Do("frames 5");
        // The level stays frozen at time scale zero until the first press.
        Assert.Equal(0, Time.timeScale);
        Transform bob = Obj("Bob").transform;
        LineRenderer web = Get<LineRenderer>("pautinka_belaya");
        Rigidbody body = Get<Rigidbody>("Bob");
        Do("press");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("startmenu"));
        Assert.Equal(new Vector3(0, 5.5f, 3), web.GetPosition(0));
        Assert.True(Get<Animator>("bobanim").GetBool("lev"));
        Do("frames 10");
        // The expected climb speed comes from the truncated distance to the anchor: at 7.9 units,
        // (17 - 7) / 2.5 gives 4.
        Near((17 - (int)Vector3.Distance(new Vector3(0, 5.5f, 3), bob.position)) / 2.5f, body.velocity.y);
        float speed = body.velocity.z;
        Do("frames 5");
        Assert.True(body.velocity.z > speed);
        float climb = body.velocity.y;
        Do("release");
        // Release subtracts 0.1962 from the climb and halves it, so a climb of 4 becomes about
        // 1.90.
        Near((climb - 0.1962f) / 2, body.velocity.y);
        // A released web is parked at (-10, 0, 0).
        Assert.Equal(new Vector3(-10, 0, 0), web.GetPosition(0));
        Assert.False(Get<Animator>("bobanim").GetBool("lev"));
        Do("press");
        Assert.True(Get<Animator>("bobanim").GetBool("pra"));
        Do("release", "send Bob OnTriggerEnter score");
        Assert.Equal(1, Said("sound zvukmonetki"));
        Assert.Equal(1, Obj("score").transform.parent.GetChild(0).GetChild(0).GetComponent<Text>().color.a);
        Do("escape");
        Assert.True(Shown("menu"));
        Assert.Equal("1", Text("text_score_pause"));
        Do("click pauseDel", "send Bob OnTriggerEnter end");
        Assert.True(Get<Animator>("bobanim").GetBool("end"));
        Assert.Equal(1, PlayerPrefs.GetInt("bests"));
        Assert.Equal("1", Text("text_score_end"));
        Assert.True(Shown("boom"));
        Do("frames 40");
        Assert.True(Shown("endmenu"));
        Do("frames 120");
        // Unity's overloaded equality reports a destroyed object as null, so this confirms that
        // Bob was removed.
        Assert.True(bob == null);
    }

    [Fact]
    public void A_cast_that_hits_nothing_leaves_the_web_unanchored()
    {
        Load(4);
        // With potolok inactive the cast finds nothing, so the anchor stays at the origin.
        Obj("potolok").SetActive(false);
        Do("press");
        Assert.Equal(new Vector3(0, 0, 0), Get<LineRenderer>("pautinka_belaya").GetPosition(0));
        Assert.False(Get<Animator>("bobanim").GetBool("lev"));
        Do("release");
    }

    [Fact]
    public void Course_numbers_sections_30_apart_easy_first()
    {
        Load(4);
        Do("frames 1");
        // Moving Bob far ahead lets the course build many sections during the next frames.
        Obj("Bob").transform.position = new Vector3(0, 0, 500);
        Do("frames 30");
        // Sorting by z makes each index match its place on the course.
        GameObject[] sections = Host.Objects.Where(g => g.name.StartsWith("world_")).OrderBy(g => g.transform.position.z).ToArray();
        // Sections start at -15 and step by 30, so index 2 sits at 45.
        Assert.Equal(Enumerable.Range(0, sections.Length).Select(i => -15f + 30 * i), sections.Select(s => s.transform.position.z));
        Assert.Equal(Enumerable.Range(0, sections.Length).Select(i => i.ToString()), sections.Select(s => s.transform.GetChild(0).GetChild(0).GetComponent<Text>().text));
        Assert.Equal(new[] { "world_Eesy0", "world_Eesy0" }, sections.Take(2).Select(s => s.name));
        Assert.All(sections.Skip(2).Take(5), s => Assert.Contains(s.name, new[] { "world_Eesy1", "world_Eesy2" }));
        Assert.All(sections.Skip(7).Take(5), s => Assert.DoesNotContain("High", s.name));
        Assert.DoesNotContain(sections.Skip(2), s => s.name.EndsWith("0"));
        Assert.Contains(sections.Skip(12), s => s.name.StartsWith("world_High"));
    }
}
