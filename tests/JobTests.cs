using System.Linq;
using AppAdvisory.Ads;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test for each job of the game, driven by the lines a player types.</summary>
public class JobTests
{
    [Fact]
    public void Menu_HidesUnlockedLocks_ShowsChallenge_AndLoadsChosenLevel()
    {
        // With 2 passed, Lock2 must be hidden and Lock3 shown, so the open boundary lies between
        // them.
        Menu(2);
        Assert.False(Shown("Lock2"));
        Assert.True(Shown("Lock3"));
        Lines("Menu DialogBox 5");
        Assert.True(Shown("ChallengeDialoge5"));
        // Choosing a level stores its index under "LS" and shows the matching mission.
        Lines("Menu LevelSelction 2");
        Assert.Equal(2, PlayerPrefs.GetInt("LS"));
        Assert.True(Shown("Mission2"));
    }

    [Fact]
    public void StoreLinks_OpenSixAddresses()
    {
        var output = Output(() =>
        {
            Menu(0);
            // The level choice moves into gameplay, where the GameManager link commands are
            // handled.
            Lines("Menu MoreGames", "Menu RateUs", "Menu RateUspro", "Menu LevelSelction 0",
                "GameManager FishGames", "GameManager fIGHTINGames", "GameManager DUNKBALL");
        });
        // Distinct counts a repeated address once, and six different store pages are expected.
        Assert.Equal(6, output.Split('\n').Where(l => l.StartsWith("OpenURL https://play.google.com/store/apps/")).Distinct().Count());
    }

    [Fact]
    public void LevelStart_ShowsMissionIntroVehicleMoneyAndCountdown()
    {
        // Level index 4 is the fifth level. It shows Mission4 and Level5buttons and guides toward
        // Level5Point0.
        Level(4);
        Assert.True(Shown("Mission4"));
        Assert.True(Shown("InfoPanel"));
        Assert.Equal("Go To Field", Text("popUpText"));
        // The intro holds the game paused until its popup is closed.
        Assert.Equal(0, Time.timeScale);
        Assert.Same(Obj("SpawningPoint10").transform, Obj("Car12(Clone)").transform.parent);
        Assert.True(Shown("Level5buttons"));
        Assert.True(Shown("FieldsSlider"));
        Assert.Equal("300", Text("Updatedollar"));
        Assert.Equal(100, PlayerPrefs.GetInt("CW"));
        // 6:39 is 399 seconds on the clock.
        Assert.Equal("6:39", Text("TimerText"));
    }

    [Fact]
    public void Guide_PointsTheArrowAndResumes()
    {
        Level(4);
        Lines("GameManager hidePopUp");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(Towards("Level5Point0"), Obj("Arrow").transform.forward);

        Level(0);
        Lines("GameManager ok", "GameManager Level11Clip");
        Assert.True(Shown("hidesuccesArrow0"));
        Assert.Equal(Towards("Level1Point1"), Obj("Arrow").transform.forward);
        Assert.Equal(0, Time.timeScale);
        Lines("GameController HideInfo", "GameManager HideMap");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("map"));

        Level(5);
        Lines("GameManager Lvel6Info", "GameManager Yes");
        Assert.True(Shown("level6infopanel"));
        Assert.False(Shown("Level6hidemid0"));
        Assert.True(Shown("hidesuccesArrow4"));
        Assert.Equal(Towards("Level6Point2"), Obj("Arrow").transform.forward);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Countdown_ShowsMinutesAndSeconds_ThenTimeOver_ThenGameOver()
    {
        // Level index 0 starts at 79 seconds. After 10 seconds, 69 remain, shown as 1:09.
        Level(0);
        Lines("GameManager hidePopUp", "wait 10");
        Assert.Equal("1:09", Text("TimerText"));
        // The remaining 69 seconds run the clock to zero, which pauses the game on the time-over
        // panel.
        Lines("wait 69");
        Assert.Equal("0:00", Text("TimerText"));
        Assert.True(Shown("timeoverpanel"));
        Assert.Equal(0, Time.timeScale);
        Lines("Timer cancelMenu");
        Assert.False(Shown("timeoverpanel"));
        Assert.True(Shown("gameoverpanel"));
    }

    [Fact]
    public void LevelFlow_PanelsPauseAndScenesLoad()
    {
        Level(4);
        Lines("GameManager Pause");
        Assert.True(Shown("pausepanel"));
        Assert.Equal(0, Time.timeScale);
        Lines("GameManager Resume");
        Assert.Equal(1, Time.timeScale);
        Lines("GameManager Gameover", "GameManager Timeover", "GameManager SuccessLevel");
        Assert.True(Shown("gameoverpanel") && Shown("timeoverpanel") && Shown("successlevelpanel"));

        Lines("GameManager NextLevel");
        Assert.Equal(5, PlayerPrefs.GetInt("LS"));
        Assert.Equal("Go To Market And Buy Seed Machine", Text("popUpText"));
        Lines("GameManager Gameover", "GameManager Retry");
        Assert.False(Shown("gameoverpanel"));
        Assert.True(Shown("Mission5"));
        Lines("GameManager Mainmenue");
        Assert.NotNull(Obj("Menu"));
    }

    [Fact]
    public void Buying_TakesThePriceOnlyWhenTheBalanceCoversIt()
    {
        Level(0);
        // With enough money, setValue leaves 200 in "DL" and on the label.
        Lines("GameManager setValue");
        Assert.Equal(200, PlayerPrefs.GetInt("DL"));
        Assert.Equal("200", Text("Updatedollar"));
        // A balance of 50 is left as it is, and the label keeps showing the earlier 200.
        PlayerPrefs.SetInt("DL", 50);
        Lines("GameManager setValue");
        Assert.Equal(50, PlayerPrefs.GetInt("DL"));
        Assert.Equal("200", Text("Updatedollar"));
    }

    [Fact]
    public void FieldWork_FiveFieldsOfPatches_UnlockNextLevel_AndSucceed()
    {
        Level(4);
        Lines("GameManager hidePopUp");
        string[] next = { "Second", "Third", "Forth", "Fifth" };
        // Each field has 232 patches. The fifth field ends the level instead of asking for
        // another.
        for (int field = 1; field <= 5; field++)
        {
            for (int i = 0; i < 232; i++)
                Lines("Car12(Clone) OnTriggerEnter Feild");
            if (field == 5)
                break;
            Assert.True(Shown("MassagePopup"));
            Assert.Equal(0, Time.timeScale);
            // Field 1 points on to the "Second" field, and field 4 to the "Fifth".
            Assert.Equal("Go To " + next[field - 1] + " Field", Text("FillFieldTxt"));
            Lines("FieldsSlider PlayAgain");
            Assert.False(Shown("MassagePopup"));
            Assert.True(Shown("cubeLevel5_" + field));
            Assert.True(Shown("GuideArrow0"));
            Assert.Equal(Towards("Level5Point" + field), Obj("Arrow").transform.forward);
            Assert.Equal(1, Time.timeScale);
        }
        // Finishing level index 4 unlocks index 5 under "OL".
        Assert.Equal(5, PlayerPrefs.GetInt("OL"));
        Assert.True(Shown("Clip3"));
        Lines("FieldsSlider DealDamge 1");
        Assert.False(Shown("MassagePopup"));
        // The success panel must appear between 14.7 and 14.9 seconds after the last damage.
        Lines("wait 14.7");
        Assert.False(Shown("successlevelpanel"));
        Lines("wait 0.2");
        Assert.True(Shown("successlevelpanel"));
        Assert.False(Shown("Clip3"));
    }

    [Fact]
    public void Sprayer_ClickTurnsTheLevelsSprayerOnAndOff()
    {
        Level(6);
        Lines("GameController sprayerclick");
        Assert.True(Obj("Sprayer0").GetComponent<Collider>().enabled);
        Assert.False(Obj("Sprayer1").GetComponent<Collider>().enabled);
        Lines("GameController Stopsprayerclick");
        Assert.False(Obj("Sprayer0").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void Story_CowInfo_SwapsVehicle_PlaysClip_ThenShowsNextInfo()
    {
        Level(0);
        Lines("GameManager hidePopUp", "Car0(Clone) OnTriggerEnter cowinfo");
        Assert.False(Shown("cowinfo"));
        Assert.False(Shown("DestroyCar0"));
        // The cow story swaps Car0 for Car9, placed under SpawningPoint1, with its engine sound
        // off while the clip plays.
        Assert.Same(Obj("SpawningPoint1").transform, Obj("Car9(Clone)").transform.parent);
        Assert.True(Shown("Clip0"));
        Assert.False(Obj("Car9(Clone)").GetComponent<RCC_CarControllerV3>().engineSound);
        // Clip0 is over within 12 seconds and leaves the game paused on the next info.
        Lines("wait 12");
        Assert.False(Shown("Clip0"));
        Assert.True(Shown("Midinfopanel"));
        Assert.Equal("Go To Your Cattle Farm", Text("MidTextPanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void FinishZone_EndsTheLevelAndUnlocksTheNext()
    {
        Level(3);
        Lines("GameManager hidePopUp", "Succeslevel OnTriggerEnter Player");
        Assert.True(Shown("successlevelpanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(4, PlayerPrefs.GetInt("OL"));
    }

    [Fact]
    public void Fall_EndsTheRunAndStopsTheCarSound()
    {
        Level(0);
        Lines("GameManager hidePopUp", "FallScript OnTriggerEnter Player");
        Assert.True(Shown("gameoverpanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Obj("Car0(Clone)").GetComponent<RCC_CarControllerV3>().engineSound);
    }

    [Fact]
    public void HarvestLoading_TakesThePatchAndShowsTheLoad()
    {
        Level(9);
        Lines("Loadingmachine OnTriggerEnter harvesterField");
        Assert.Null(Obj("harvesterField1.0"));
        Assert.True(Obj("Loadingmachine").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void Machines_PickerDiggerAndDestroy()
    {
        Level(0);
        var anim = Obj("PickerUpDown").GetComponent<Animator>();
        Lines("PickerUpDown DownPicker");
        Assert.True(anim.GetBool("IsDown") && !anim.GetBool("IsUp") && Shown("PickerCube"));
        Lines("PickerUpDown UpPicker");
        Assert.True(anim.GetBool("IsUp") && !anim.GetBool("IsDown"));
        Lines("PickerUpDown UpPickerFalse", "DiggerAnim Down", "DiggerAnim Down", "DiggerAnim Up");
        Assert.False(anim.GetBool("IsUp"));
        // Two Down steps and one Up leave a net single step of -0.2, checked to four places.
        Assert.Equal(-0.2f, Obj("DiggerAnim").transform.position.y, 4);
        Lines("DestroyObject DestroyEvent");
        Assert.Null(Obj("DestroyObject"));
    }

    [Fact]
    public void Camera_FollowsThePlayerInFront()
    {
        Level(0);
        Obj("Player").transform.position = new Vector3(3, 4, 0);
        // One short wait lets the camera catch up, and it sits 10 units behind the player on z.
        Lines("wait 0.1");
        Assert.Equal(new Vector3(3, 4, -10), Obj("Camera").transform.position);
    }

    [Fact]
    public void Mine_ExplodesAndHurtsThePlayer()
    {
        Level(0);
        Obj("Mine").transform.position = new Vector3(5, 1, 0);
        Lines("GameManager hidePopUp", "Mine OnTriggerEnter2D Player");
        Assert.Null(Obj("Mine"));
        Assert.Equal(new Vector3(5, 1, 0), Obj("Explosion(Clone)").transform.position);
        Assert.True(Shown("gameoverpanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Percentage_ShowsHalfAFieldAsFiftyPercent()
    {
        Level(4);
        Lines("GameManager hidePopUp");
        // 116 is half of the 232 patches in a field.
        for (int i = 0; i < 116; i++)
            Lines("Car12(Clone) OnTriggerEnter Feild");
        Assert.Equal(0.5f, Obj("FieldsSlider").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.Equal("50%", Text("Percentage"));
    }

    [Fact]
    public void CustomAdz_ShowsOneOfThree()
    {
        Level(0);
        Lines("GameManager CustomAdz");
        // Exactly one of the three ads may show.
        Assert.Single(new[] { "Adz0", "Adz1", "Adz2" }, Shown);
    }
}
