/*
 * Each test starts over through Menu or Level, which clear PlayerPrefs and set Time.timeScale back
 * to 1, then sends typed lines through Host and checks what the player would see: which objects
 * are active, label texts, the arrow's facing, the time scale and the saved "OL" value. Engine
 * state is static, so each test rebuilds the state it needs instead of relying on an earlier test.
 * Any shared singleton a test changes, such as the ad manager's flag, is put back in a finally
 * block.
 */
using AppAdvisory.Ads;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Menu_OpenLevelPastTheLastLock_HidesEveryLockWithoutError()
    {
        // Output captures the console, so an exception logged while the menu opens with 20
        // unlocked shows up as text and fails the test.
        var output = Output(() => Menu(20));
        Assert.False(Shown("Lock12"));
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void Ok_OnLevel6_PointsAtTheThirdPointFirst_ThenTheSecond()
    {
        // Level takes the index passed to LevelSelction, so 5 is the level whose objects are named
        // Level6.
        Level(5);
        Lines("GameManager ok");
        // Each "ok" moves the arrow to the next point: Level6Point2 first, then Level6Point1.
        Assert.Equal(Towards("Level6Point2"), Obj("Arrow").transform.forward);
        Lines("GameManager ok");
        Assert.Equal(Towards("Level6Point1"), Obj("Arrow").transform.forward);
        Assert.True(Shown("hidemidArrow6"));
    }

    [Fact]
    public void Countdown_TimeOverShowsOnce_UntilSettimeStartsItAgain()
    {
        Level(0);
        // Waiting 80 seconds runs the countdown out. Hiding the panel by hand and waiting one more
        // second checks that it does not reopen on its own.
        Lines("GameManager hidePopUp", "wait 80");
        Obj("timeoverpanel").SetActive(false);
        Lines("wait 1");
        Assert.False(Shown("timeoverpanel"));
        // Only after settime and Resume does the timer run again, and two seconds later the panel
        // reopens.
        Lines("Timer settime 2", "GameManager Resume", "wait 2");
        Assert.True(Shown("timeoverpanel"));
    }

    [Fact]
    public void RewardedVideo_WithNoAdEndsTheGame_AWatchedOneGivesThirtySeconds()
    {
        Level(0);
        // With videoWatched still false, the reward path leads to the game-over panel.
        Lines("GameManager hidePopUp", "wait 80", "Timer onPlayReward");
        Assert.True(Shown("gameoverpanel"));

        Level(0);
        Lines("GameManager hidePopUp", "wait 80");
        // The flag lives on the static ad singleton, so it is reset in finally to keep later tests
        // on the no-ad path.
        AdsManager.instance.videoWatched = true;
        try
        {
            Lines("Timer onPlayReward");
        }
        finally
        {
            AdsManager.instance.videoWatched = false;
        }
        Assert.False(Shown("timeoverpanel"));
        Assert.False(Shown("gameoverpanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("0:29", Text("TimerText"));
    }

    [Fact]
    public void Patch_CountsOnce()
    {
        Level(4);
        Lines("GameManager hidePopUp", "Car12(Clone) OnTriggerEnter Feild1.0", "Car12(Clone) OnTriggerEnter Feild1.0");
        // The patch is entered twice but counted once, so the slider reads 1 out of 232.
        Assert.Equal(1 / 232f, Obj("FieldsSlider").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.True(Obj("Feild1.0").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void FifthField_OfAnOlderLevel_LeavesTheUnlockedLevel()
    {
        // Level index 4 is played while 7 levels are open. Filling all 232 patches five times must
        // leave "OL" at 7.
        Level(4, 7);
        for (int field = 1; field <= 5; field++)
            Lines("FieldsSlider DealDamge 232", "FieldsSlider PlayAgain");
        Assert.Equal(7, PlayerPrefs.GetInt("OL"));
        Assert.True(Shown("Clip3"));
    }

    [Fact]
    public void Level10_EndsAt36Patches()
    {
        Level(9);
        // 35 patches are not enough to finish; the 36th shows the success panel.
        Lines("FieldsSlider DealDamge 35");
        Assert.False(Shown("successlevelpanel"));
        Lines("FieldsSlider DealDamge 1");
        Assert.True(Shown("successlevelpanel"));
    }

    [Fact]
    public void Digger_EachPatchTagAndInfoCube()
    {
        Level(4);
        Lines("GameManager hidePopUp", "Car12(Clone) OnTriggerEnter SeedField", "Car12(Clone) OnTriggerEnter WaterField",
            "Car12(Clone) OnTriggerEnter sprayField", "Car12(Clone) OnTriggerEnter harvesterField", "Car12(Clone) OnTriggerEnter destroy");
        Assert.Equal("Seeded", Obj("SeedField1.0").GetComponent<MeshRenderer>().material.name);
        Assert.Equal("Watered", Obj("WaterField1.0").GetComponent<MeshRenderer>().material.name);
        Assert.Equal("Sprayed", Obj("sprayField1.0").GetComponent<MeshRenderer>().material.name);
        Assert.Null(Obj("harvesterField1.0"));
        Assert.Equal(-2.5f, Obj("destroy1.0").transform.position.y);
        Assert.Equal("2%", Text("Percentage"));

        Lines("Car12(Clone) OnTriggerEnter fieldcube");
        Assert.Null(Obj("fieldcube"));
        Assert.True(Shown("InfoPopUp"));
        Assert.Equal("Ploughing All Field", Text("FillFieldPanelTxt"));
        Assert.Equal(0, Time.timeScale);
        Lines("Car12(Clone) OnTriggerEnter fieldcube2");
        Assert.Equal("Sow Seed in the Field", Text("FillFieldPanelTxt"));
    }

    [Theory]
    [InlineData(6, "Click On Start to Sow Seeds In The Field", 1)]
    [InlineData(7, "Click On Start to Water The Field", 2)]
    [InlineData(8, "Click On Start to Spray In All Field", 3)]
    public void SprayerZone_TextAndArrowPerLevel(int level, string text, int arrow)
    {
        Level(level);
        // Every guide arrow is switched on first, so the assertions below can see which one the
        // trigger hid.
        foreach (var guide in GameController.gc.arrow)
            guide.SetActive(true);
        Lines("GameManager hidePopUp", "SprayerScript OnTriggerEnter Player");
        Assert.Equal(text, Text("FillFieldPanelTxt"));
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i != arrow, Shown("GuideArrow" + i));
        Assert.True(Shown("InfoPopUp"));
        Assert.Equal(0, Time.timeScale);
        Assert.Null(Obj("SprayerScript"));
    }

    [Fact]
    public void Invoke_WaitsWhilePaused()
    {
        Level(0);
        // The game is paused before the 20-second wait, so a timed hide of Clip0 must not fire
        // until after Resume.
        Lines("GameManager hidePopUp", "Car0(Clone) OnTriggerEnter cowinfo", "GameManager Pause", "wait 20");
        Assert.True(Shown("Clip0"));
        Lines("GameManager Resume", "wait 12");
        Assert.False(Shown("Clip0"));
    }

    [Fact]
    public void SeedShop_MovesTheStoryOnlyOnLevel6()
    {
        Level(4);
        Lines("GameManager hidePopUp", "Car12(Clone) OnTriggerEnter SShop");
        Assert.True(Shown("Car12(Clone)"));

        Level(5);
        Lines("GameManager hidePopUp", "Car12(Clone) OnTriggerEnter SShop");
        Assert.True(Shown("level6infopanel"));
        Assert.False(Shown("Car12(Clone)"));
        Assert.Equal(Towards("Level11Point1"), Obj("Arrow").transform.forward);
    }

    [Fact]
    public void FinishZone_OnAnOlderLevel_LeavesTheUnlockedLevel()
    {
        // Finishing level index 1 while 3 are open must not lower "OL".
        Level(1, 3);
        Lines("Succeslevel OnTriggerEnter Player");
        Assert.Equal(3, PlayerPrefs.GetInt("OL"));
    }
}
