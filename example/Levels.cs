// The level builders: they make each level's objects with the scripts that the jobs place there and
// set the links those scripts need; Fill gives every field still empty a blank placeholder named
// after the field (the engine's scenes and art are not part of these files).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Levels
{
    /// <summary>
    /// Every object the current level's builder has made through Make, prefabs included even after
    /// Host.Prefab takes them out of the scene; it is cleared before each build, and Fill both
    /// walks its scripts and looks up placeholders in it by name.
    /// </summary>
    static readonly List<GameObject> made = new List<GameObject>();

    public static void Register()
    {
        // The index in this array is the level number: Menu is 0, Fly 1, Jump 2, Shooter 3 and
        // Spider 4.
        Action[] builders = { Menu, Fly, Jump, Shooter, Spider };
        for (int level = 0; level < builders.Length; level++)
        {
            Action build = builders[level];
            // The builder is copied into a local so each registered lambda keeps its own; made is
            // cleared so names from an earlier level cannot be matched, and Fill must run after
            // the builder because it only touches fields the builder left null.
            SceneManager.Register(level, () => { made.Clear(); build(); Fill(); });
        }
        // Level 5 gets a builder that only logs, so loading it leaves an empty scene once
        // Host.Load has killed the old objects.
        SceneManager.Register(5, () => Debug.Log("level 5 has no scene in these files"));
    }

    /// <summary>
    /// Every level object goes through here so that Fill sees it; the parent is set after creation,
    /// so the child keeps the world position it was made at, the origin, and from then on follows
    /// its parent.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        var g = new GameObject(name, components);
        g.transform.parent = parent;
        made.Add(g);
        return g;
    }

    /// <summary>
    /// Returns its argument so it can wrap a Make call.
    /// </summary>
    static GameObject Off(GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// Takes the object and its children out of the scene so that only copies made by Instantiate
    /// run; the Transform is returned because the scripts' prefab fields are set to one.
    /// </summary>
    static Transform Prefab(GameObject g)
    {
        Host.Prefab(g);
        return g.transform;
    }

    /// <summary>
    /// Each Prepend puts its type in front, so the components come in the order Camera,
    /// AudioSource, then the given scripts; that AudioSource is what the builders hand to the
    /// scripts' audsourse fields.
    /// </summary>
    static GameObject Camera(params Type[] scripts) =>
        Make("Main Camera", null, scripts.Prepend(typeof(AudioSource)).Prepend(typeof(UnityEngine.Camera)).ToArray());

    /// <summary>
    /// Makes inactive objects under names that Fill will match, so a field with one of these names
    /// gets the hidden object rather than an active blank.
    /// </summary>
    static void Hidden(params string[] names)
    {
        foreach (string name in names) Off(Make(name));
    }

    /// <summary>
    /// For non-public fields the builders cannot assign directly; the field must be a non-public
    /// instance field of the script's type, or GetField gives null and the call throws.
    /// </summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    // Every serialized field still empty gets the object of that name, made blank where there is none.
    static void Fill()
    {
        // made is copied because placeholders are added to it inside the loop; those placeholders
        // are not walked, so a script added as a placeholder keeps its own fields empty.
        foreach (MonoBehaviour script in made.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()))
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Only fields the engine would serialize, public or marked SerializeField, and
                // still null are filled; a value-type field boxes to non-null and is always
                // skipped.
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null) continue;
                // A sound field gets a new clip named after the field, so AudioSource.PlayOneShot
                // prints that field's name.
                if (f.FieldType == typeof(AudioClip)) { f.SetValue(script, new AudioClip { name = f.Name }); continue; }
                // Arrays, strings and other types are left as they are, which is why the builders
                // fill every array field themselves.
                if (!typeof(GameObject).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType)) continue;
                // The first made object whose name equals the field's is reused, hidden ones and
                // prefabs included; otherwise a blank is made, built with a RectTransform when the
                // field asks for one so that it is the object's only transform rather than one
                // beside a plain Transform. For a Text field named score with no object of that
                // name, a new object score is made here and given a Text on the next step.
                GameObject g = made.FirstOrDefault(m => m.name == f.Name) ?? Make(f.Name, null, f.FieldType == typeof(RectTransform) ? new[] { f.FieldType } : new Type[0]);
                // A GameObject field takes the object itself, a component field the first
                // component of that type on it or a new one; two scripts with fields of the same
                // name therefore share one object.
                f.SetValue(script, f.FieldType == typeof(GameObject) ? g : g.GetComponent(f.FieldType) ?? g.AddComponent(f.FieldType));
            }
    }

    static void Menu()
    {
        GameObject cam = Camera(typeof(DiagonalChanger), typeof(perenos_cameri), typeof(menu_vibor_persa), typeof(rate),
            typeof(EpicLabyrinth), typeof(destroy_erc), typeof(knopki), typeof(menu));
        cam.transform.position = new Vector3(0, 5, -20);
        // menuanim is an array, which Fill skips, so five Animators are made here on objects pers0
        // to pers4.
        cam.GetComponent<menu_vibor_persa>().menuanim = Enumerable.Range(0, 5).Select(i => Make("pers" + i, null, typeof(Animator)).GetComponent<Animator>()).ToArray();
        Hidden("Panel_nravitsya", "Panel_DoYourated", "KnopkaOcenki", "Loads", "recl", "menu");
    }

    static void Fly()
    {
        GameObject bob = Make("Bob", null, typeof(Rigidbody), typeof(polet), typeof(world), typeof(dicoracii));
        GameObject cam = Camera(typeof(Reclamiruyu), typeof(DiagonalChanger), typeof(knopki));
        cam.transform.position = new Vector3(4, 0, -3.1f);
        polet p = bob.GetComponent<polet>();
        // These links are ones Fill could not make by name: the Rigidbody, the camera's transform
        // for both poscam and rotcam, and the camera's AudioSource.
        p.goose = bob.GetComponent<Rigidbody>();
        p.poscam = p.rotcam = cam.transform;
        p.audsourse = cam.GetComponent<AudioSource>();
        world w = bob.GetComponent<world>();
        // Fill skips arrays, so world's obstacle prefabs, each carrying Desroycube, are made and
        // linked here: vorota alone, then stena, truby and kolca as an array.
        w.pregrada_easy = Prefab(Make("vorota", null, typeof(Desroycube)));
        w.pregradi_20m = new[] { "stena", "truby", "kolca" }.Select(n => Prefab(Make(n, null, typeof(Desroycube)))).ToArray();
        bob.GetComponent<dicoracii>().kamni = new[] { Prefab(Make("kamen")), Prefab(Make("skala")) };
        Hidden("menu", "endmenu", "boom");
    }

    // A block kind: tagged, its moving-part script off until a zone turns it on, three parts (off) of two pieces each.
    static Transform Block(int kind, params Type[] scripts)
    {
        // The first script type given is taken as the moving part and disabled, so each call must
        // pass at least one; the tag is b and the kind, e.g. b3 for Block(3, ...).
        GameObject block = Make("blok" + kind, null, scripts);
        block.tag = "b" + kind;
        ((Behaviour)block.GetComponent(scripts[0])).enabled = false;
        // Each of the three parts, chast0 to chast2, starts inactive and holds two children, levo
        // and pravo.
        for (int i = 0; i < 3; i++)
        {
            GameObject part = Off(Make("chast" + i, block.transform));
            Make("levo", part.transform);
            Make("pravo", part.transform);
        }
        // Host.Prefab takes the whole tree, parts included, out of the scene.
        return Prefab(block);
    }

    static void Jump()
    {
        GameObject bob = Make("Bob", null, typeof(Rigidbody), typeof(StartLvL2), typeof(bloki), typeof(jump), typeof(Cam_go));
        bob.transform.position = new Vector3(2.5f, 1, 0);
        GameObject cam = Camera(typeof(Reclamiruyu), typeof(knopki), typeof(Back_to_menu));
        // Children of Bob: telo, and povorot with model below it; povorot's transform becomes
        // jump's Bob_povorot.
        Make("telo", bob.transform);
        GameObject turn = Make("povorot", bob.transform);
        Make("model", turn.transform);
        GameObject tv = Make("telik", null, typeof(telik));
        tv.GetComponent<telik>().enabled = false;
        bob.GetComponent<StartLvL2>().telikk = tv.transform;
        bob.GetComponent<Cam_go>().cam = cam.transform;
        jump j = bob.GetComponent<jump>();
        // The chained assignment sets bloki's enabled to false first, then jump's to the same
        // value.
        j.enabled = bob.GetComponent<bloki>().enabled = false;
        j.bob = bob.GetComponent<Rigidbody>();
        j.Bob_povorot = turn.transform;
        j.audsourse = cam.GetComponent<AudioSource>();
        bloki b = bob.GetComponent<bloki>();
        b.blok1 = Block(1, typeof(rabota_bloka));
        b.blok2 = Block(2, typeof(rabota_bloka_2));
        b.blok3 = Block(3, typeof(rabota_bloka_3), typeof(blok3_pos));
        b.blok4 = Block(4, typeof(rabota_bloka_4));
        b.blok5 = Block(5, typeof(rabota_bloka_5), typeof(blok5_pos));
        // Each of these objects carries one script named as the object, so a field of that name is
        // matched to it by Fill.
        Make("Vkl_blizkie_objecti", null, typeof(Vkl_blizkie_objecti));
        Make("Vkl_dalekie_objecti", null, typeof(Vkl_dalekie_objecti));
        Make("Vikl_objekti", null, typeof(Vikl_objekti));
        // blust is made and turned into a prefab before it is linked to the cannon's script.
        Make("vistrel_pushki", null, typeof(vistrel_pushki)).GetComponent<vistrel_pushki>().blust = Prefab(Make("blust"));
        Make("wh_Krutilka", null, typeof(wh_Krutilka));
        GameObject anima = Make("w32_anima", null, typeof(w32_anima));
        // Six Animators, w32_0 to w32_5, start disabled under w32_anima.
        for (int i = 0; i < 6; i++) Make("w32_" + i, anima.transform, typeof(Animator)).GetComponent<Animator>().enabled = false;
        Hidden("menu", "endmenu", "boom");
    }

    static void Shooter()
    {
        // The camera carries a Rigidbody so that Host moves it in each physics step; with gravity
        // off and a velocity of 5 along x it travels sideways.
        GameObject cam = Camera(typeof(Rigidbody), typeof(Spawn_cubov), typeof(Strelyau));
        Rigidbody carrier = cam.GetComponent<Rigidbody>();
        carrier.useGravity = false;
        carrier.velocity = new Vector3(5, 0, 0);
        Spawn_cubov spawn = cam.GetComponent<Spawn_cubov>();
        // Each cube prefab is tagged cube.
        Transform Cube(string name) { GameObject cube = Make(name); cube.tag = "cube"; return Prefab(cube); }
        spawn.qub = Cube("qub");
        spawn.qub_re = Cube("qub_re");
        spawn.qub_bl = Cube("qub_bl");
        // Five section prefabs per colour, e.g. gr0 to gr4 for gr.
        Transform[] Sections(string kind) => Enumerable.Range(0, 5).Select(i => Prefab(Make(kind + i))).ToArray();
        spawn.gr = Sections("gr");
        spawn.bl = Sections("bl");
        spawn.ye = Sections("ye");
        spawn.re = Sections("re");
        Strelyau gun = cam.GetComponent<Strelyau>();
        // The shell and its explosion are separate roots, so each is made a prefab on its own;
        // expl is linked into the shell's script first.
        GameObject shell = Make("snarad", null, typeof(Rigidbody), typeof(Sila_puli));
        shell.GetComponent<Sila_puli>().expl = Prefab(Make("expl"));
        gun.snarad = Prefab(shell);
        // The barrel is a child of the camera, so it follows the camera's pose, and is turned 90
        // degrees about z.
        gun.stvol = Make("stvol", cam.transform).transform;
        gun.stvol.rotation = Quaternion.Euler(0, 0, 90);
        gun.audsourse = cam.GetComponent<AudioSource>();
    }

    // A course section: a sign whose child holds the number, a score trigger, and a thread to its lower end.
    static GameObject Section(string name)
    {
        // Tree: section, then tablichka holding nomer with a Text; score, tagged score; and nitka
        // with a pautinka and a LineRenderer.
        GameObject section = Make(name);
        Make("nomer", Make("tablichka", section.transform).transform, typeof(Text));
        Make("score", section.transform).tag = "score";
        GameObject thread = Make("nitka", section.transform, typeof(pautinka), typeof(LineRenderer));
        // The thread starts at height 6, the same as the ceiling made in Spider; konec, made
        // after, stays at the world origin, which it is made at, and is set into pautinka's
        // private field nijnaa.
        thread.transform.position = new Vector3(0, 6, 0);
        Set(thread.GetComponent<pautinka>(), "nijnaa", Make("konec", thread.transform).transform);
        // The GameObject, not its Transform, is returned, so the arrays handed to world_spider are
        // GameObject arrays.
        Prefab(section);
        return section;
    }

    static void Spider()
    {
        GameObject bob = Make("Bob", null, typeof(Rigidbody), typeof(Spider), typeof(world_spider));
        GameObject cam = Camera(typeof(Reclamiruyu), typeof(knopki));
        cam.transform.position = new Vector3(-6, 2, 5);
        Spider spider = bob.GetComponent<Spider>();
        spider.bob = bob.GetComponent<Rigidbody>();
        spider.poscam = spider.rotcam = cam.transform;
        spider.audsourse = cam.GetComponent<AudioSource>();
        // The white thread object goes into the private pautinka_belaya field by name, as the
        // field is not public.
        Set(spider, "pautinka_belaya", Make("pautinka_belaya", null, typeof(LineRenderer)).transform);
        world_spider course = bob.GetComponent<world_spider>();
        // Each difficulty name is also the private field it fills, with three sections, e.g.
        // world_Eesy0 to world_Eesy2.
        foreach (string kind in new[] { "world_Eesy", "world_Medium", "world_High" })
            Set(course, kind, Enumerable.Range(0, 3).Select(i => Section(kind + i)).ToArray());
        GameObject ceiling = Make("potolok", null, typeof(BoxCollider));
        ceiling.transform.position = new Vector3(0, 6, 0);
        // A 10 by 1 by 100000 box at height 6.
        ceiling.GetComponent<BoxCollider>().size = new Vector3(10, 1, 100000);
        Hidden("menu", "endmenu", "boom");
    }
}
