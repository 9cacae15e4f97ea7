// The two scenes of the build, made in code as Unity would load them from the scene files: one object
// for each script, its public fields filled as in the Inspector. Panels, arrows, cubes, missions and
// clips start hidden; the cars are hidden templates that the scripts clone.
using System.Linq;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each story zone takes its tag as its name too, so a test can find it by the same word, such
    /// as "cowinfo".
    /// </summary>
    public static readonly string[] StoryTags = { "cowinfo", "GrassPoint", "Milkpoint", "Mpoint", "Spoint", "SShop", "harvetser", "fieldcube", "fieldcube2", "PLayer" };
    /// <summary>
    /// Every patch tag gets 5 fields of 232 zones, named by tag, field and index: "Feild1.0" up to
    /// "Feild5.231", 6960 patch zones in all.
    /// </summary>
    public static readonly string[] PatchTags = { "Feild", "SeedField", "WaterField", "sprayField", "harvesterField", "destroy" };

    public static void Register()
    {
        // Host.Remember is called only after the builder has made every object of its scene.
        SceneManager.Register(0, () => { Menu(); Host.Remember(); });
        SceneManager.Register(1, () => { Gameplay(); Host.Remember(); });
    }

    /// <summary>Scene 0: the level menu.</summary>
    public static void Menu()
    {
        var menu = Add<LevelLoad>("Menu");
        // Locks start shown and are named Lock0 to Lock12, and the menu hides those already open.
        menu.Locks = Many("Lock", 13, true);
        menu.ChallengeDialoge = Many("ChallengeDialoge", 13);
        Add<LoadingScreenControl>("LoadingScreenControl").loadingScreenObj = Make("LoadingScreen");
    }

    /// <summary>Scene 1: gameplay, with enough patches for a whole level.</summary>
    public static void Gameplay()
    {
        Add<LoadingScreenControl>("LoadingScreenControl").loadingScreenObj = Make("LoadingScreen");
        Add<Arrow>("Arrow");
        Add<SimpleMeshCombineMaster>("SimpleMeshCombineMaster");
        Add<MissionLoader>("MissionLoader").Mission = Many("Mission", 13);
        var timeline = Add<TimeLineController>("TimeLineController");
        timeline.clip = Many("Clip", 4);
        // Each director sits on its own clip object, so playableDirectors[i] belongs to clip[i].
        timeline.playableDirectors = timeline.clip.Select(c => c.AddComponent<PlayableDirector>()).ToArray();

        var gc = Add<GameController>("GameController");
        gc.arrow = Many("GuideArrow", 7);
        gc.InfoPopUp = Make("InfoPopUp");
        gc.FillFieldTxt = Label("FillFieldTxt");
        gc.FillFieldPanelTxt = Label("FillFieldPanelTxt");
        // Guide points are numbered from 0, so Level5Points holds Level5Point0 to Level5Point4.
        // The count differs per level.
        gc.Level1Points = Points(1, 2);
        gc.Level2Points = Points(2, 2);
        gc.Level3Points = Points(3, 2);
        gc.Level4Points = Points(4, 2);
        gc.Level5Points = Points(5, 5);
        gc.Level6Points = Points(6, 3);
        gc.Level7Points = Points(7, 5);
        gc.Level8Points = Points(8, 5);
        gc.Level9Points = Points(9, 5);
        gc.Level10Points = Points(10, 3);
        gc.Level11Points = Points(11, 2);
        gc.cubeLevel5 = Many("cubeLevel5_", 5);
        gc.cubeLevel7 = Many("cubeLevel7_", 5);
        gc.cubeLevel8 = Many("cubeLevel8_", 5);
        gc.cubeLevel9 = Many("cubeLevel9_", 5);
        gc.cubeLevel10 = Many("cubeLevel10_", 5);
        gc.cubeLevel11 = Many("cubeLevel11_", 5);
        // Sprayers start shown but with their colliders off, and the sprayer click is what turns
        // one on.
        gc.Sprayer = Many("Sprayer", 3, true);
        foreach (var sprayer in gc.Sprayer)
            sprayer.AddComponent<Collider>().enabled = false;

        var gm = Add<GameManager>("GameManager");
        gm.gameoverpanel = Make("gameoverpanel");
        gm.successlevelpanel = Make("successlevelpanel");
        gm.timeoverpanel = Make("timeoverpanel");
        gm.level6infopanel = Make("level6infopanel");
        gm.pausepanel = Make("pausepanel");
        gm.InfoPanel = Make("InfoPanel");
        gm.Midinfopanel = Make("Midinfopanel");
        gm.map = Make("map", true);
        gm.Level5buttons = Make("Level5buttons");
        gm.Level7buttons = Make("Level7buttons");
        gm.Level8buttons = Make("Level8buttons");
        gm.Level9buttons = Make("Level9buttons");
        gm.hidesuccesArrow = Many("hidesuccesArrow", 6);
        gm.hidemidArrow = Many("hidemidArrow", 7);
        gm.Level6hidemid = Many("Level6hidemid", 1, true);
        gm.SpawningPoint = Many("SpawningPoint", 20, true);
        gm.Adz = Many("Adz", 3);
        gm.popUpText = Label("popUpText");
        gm.Updatedollar = Label("Updatedollar");
        gm.MidTextPanel = Label("MidTextPanel");
        gm.DestroyCar = Many("DestroyCar", 7, true);
        // The patch checks read these material names after a car has worked a patch.
        var mat = new[] { new Material { name = "Seeded" }, new Material { name = "Watered" }, new Material { name = "Sprayed" } };
        // These are thirteen hidden car templates, Car0 to Car12, all sharing one material array.
        // Unity names their clones "Car12(Clone)" and so on.
        gm.cars = Enumerable.Range(0, 13).Select(i => Car(i, mat)).ToArray();

        var timer = Add<Timer>("Timer");
        // Timer gets the very panels GameManager holds, so both show and hide the same objects.
        timer.gameOver = gm.gameoverpanel;
        timer.TimeOver = gm.timeoverpanel;
        timer.TimerText = Label("TimerText");

        gm.fieldslider = Make("FieldsSlider");
        var slider = gm.fieldslider.AddComponent<Slider>();
        gm.fieldslider.AddComponent<FieldsSlider>().MassagePopup = Make("MassagePopup");
        var percentage = Label("Percentage");
        percentage.transform.parent = gm.fieldslider.transform;
        // Slider changes feed the label directly, so a value of 0.5 reads "50%".
        slider.onValueChanged.AddListener(percentage.gameObject.AddComponent<Percentage>().textUpdate);

        Zone("Succeslevel").AddComponent<Succeslevel>().successlevelpanel = gm.successlevelpanel;
        Zone("FallScript").AddComponent<FallScript>().gameOverPanel = gm.gameoverpanel;
        Zone("SprayerScript").AddComponent<SprayerScript>();
        var loading = Zone("Loadingmachine");
        // The load stays invisible until a harvested patch reaches the machine.
        loading.AddComponent<MeshRenderer>().enabled = false;
        loading.AddComponent<Loadingmachine>();

        var mine = Make("Mine", true);
        // Unity reports 2D contacts only between 2D colliders, so the player carries one as well.
        mine.AddComponent<Collider2D>();
        mine.AddComponent<MineController>().explosion = Make("Explosion");
        mine.AddComponent<HurtPlayer>();
        var player = Make("Player", true, "Player");
        player.AddComponent<Collider2D>();
        player.AddComponent<PlayerController>();
        Add<CameraController>("Camera").target = player;

        var picker = Make("PickerUpDown", true);
        picker.AddComponent<Animator>();
        picker.AddComponent<PickerUpDown>().cube = Make("PickerCube");
        Add<DiggerAnim>("DiggerAnim");
        Add<DestroyObject>("DestroyObject");

        foreach (var tag in StoryTags)
            Zone(tag, tag);
        foreach (var tag in PatchTags)
            for (int field = 1; field <= 5; field++)
                for (int i = 0; i < 232; i++)
                    Zone(tag + field + "." + i, tag).AddComponent<MeshRenderer>().enabled = tag != "Feild";
    }

    static GameObject Make(string name, bool active = false, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.SetActive(active);
        return obj;
    }

    static GameObject[] Many(string name, int count, bool active = false)
    {
        // Names get an index from 0, so Many("Mission", 13) makes Mission0 to Mission12.
        return Enumerable.Range(0, count).Select(i => Make(name + i, active)).ToArray();
    }

    static T Add<T>(string name) where T : Component, new()
    {
        // A new GameObject is active, so components added here run from the start.
        return new GameObject(name).AddComponent<T>();
    }

    static Text Label(string name)
    {
        return Add<Text>(name);
    }

    /// <summary>An active object with a collider, for contacts.</summary>
    static GameObject Zone(string name, string tag = "Untagged")
    {
        // Zones are always active and carry a 3D collider, so cars and the player can touch them.
        var zone = Make(name, true, tag);
        zone.AddComponent<Collider>();
        return zone;
    }

    /// <summary>The guide points of a level, each at its own place.</summary>
    static Transform[] Points(int level, int count)
    {
        return Many("Level" + level + "Point", count, true).Select((p, i) =>
        {
            // The points of a level lie on one line. Level5Point2 sits at (50, 0, 30), ten units
            // past Level5Point1.
            p.transform.position = new Vector3(level * 10, 0, i * 10 + 10);
            return p.transform;
        }).ToArray();
    }

    /// <summary>A car prefab, as GameManager clones it.</summary>
    static GameObject Car(int index, Material[] mat)
    {
        // Templates are hidden and tagged Player, and their clones carry the same tag.
        var car = Make("Car" + index, false, "Player");
        car.AddComponent<Collider>();
        car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<TirgerShow>();
        car.AddComponent<Digger>().mat = mat;
        return car;
    }
}
