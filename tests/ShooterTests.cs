// The shooter's jobs (level 3) and the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShooterTests : GameTest
{
    [Fact]
    public void Course_of_sections_and_cubes_harder_further_right()
    {
        Load(3);
        // After 3000 frames sections lie every 40 from x 0, the last 40 to 80 ahead of the camera,
        // coloured by x: gr up to 100, bl to 200, ye to 300, re beyond, so one at 120 starts with
        // bl.
        Do("frames 3000");
        float x = Obj("Main Camera").transform.position.x;
        GameObject[] sections = Host.Objects.Where(g => "gr bl ye re".Contains(g.name.Substring(0, 2))).OrderBy(g => g.transform.position.x).ToArray();
        Assert.Equal(Enumerable.Range(0, sections.Length).Select(i => i * 40f), sections.Select(s => s.transform.position.x));
        Assert.InRange(sections.Last().transform.position.x, x + 40, x + 80);
        Assert.All(sections, s => Assert.StartsWith(s.transform.position.x > 300 ? "re" : s.transform.position.x > 200 ? "ye" : s.transform.position.x > 100 ? "bl" : "gr", s.name));
        // Cubes sit every 5 from x 15 at whole y from -4 to 5; only qub appears up to 100, qub_bl
        // only beyond 200, where all three names appear.
        GameObject[] cubes = Host.Objects.Where(g => g.tag == "cube").OrderBy(g => g.transform.position.x).ToArray();
        Assert.Equal(Enumerable.Range(3, cubes.Length).Select(i => i * 5f), cubes.Select(c => c.transform.position.x));
        Assert.All(cubes, c => Assert.Contains(c.transform.position.y, Enumerable.Range(-4, 10).Select(y => (float)y)));
        Assert.All(cubes.Where(c => c.transform.position.x <= 100), c => Assert.Equal("qub", c.name));
        Assert.All(cubes.Where(c => c.transform.position.x <= 200), c => Assert.NotEqual("qub_bl", c.name));
        Assert.Equal(new[] { "qub", "qub_bl", "qub_re" }, cubes.Where(c => c.transform.position.x > 200).Select(c => c.name).Distinct().OrderBy(n => n));
    }

    [Fact]
    public void Shot_after_the_cooldown_hits_a_cube()
    {
        Load(3);
        Do("frames 40");
        // The charge bar is at 0.8 after 40 frames and a tap then fires nothing; by 60 frames a
        // press fires a shell from stvol.
        Near(0.8f, Get<Image>("shkala").fillAmount);
        Do("tap");
        Assert.Null(Obj("snarad"));
        Do("frames 20");
        Do("press");
        Assert.Equal(1, Said("sound vistrel"));
        Assert.Equal(Obj("stvol").transform.position, Obj("snarad").transform.position);
        Do("release");
        // The shell flies at 26 along x; a hit parents the effect to the cube at its position, and
        // the shell is gone 500 frames later.
        Near(26, Get<Rigidbody>("snarad").velocity.x);
        Do("send snarad OnCollisionEnter qub");
        Transform effect = Obj("expl").transform;
        Assert.Equal(Obj("qub").transform, effect.parent);
        Assert.Equal(Obj("qub").transform.position, effect.position);
        Assert.Equal(1, Said("sound udar"));
        Do("frames 500");
        Assert.Null(Obj("snarad"));
    }

    [Fact]
    public void Each_shot_restarts_the_cooldown_and_sound_off_keeps_quiet()
    {
        Konec.estzvuk = false;
        Load(3);
        // The second tap falls in the cooldown the first one restarted, so one shell and one
        // effect exist, and with estzvuk off neither sound is written.
        Do("frames 60", "tap", "tap", "send snarad OnCollisionEnter qub");
        Assert.Single(Host.Objects, g => g.name == "snarad");
        Assert.Single(Host.Objects, g => g.name == "expl");
        Assert.Equal(0, Said("sound vistrel") + Said("sound udar"));
    }
}
