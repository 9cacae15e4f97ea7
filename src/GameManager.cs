/*
 * Drives level flow through the static gm. On Start it shows the level's intro popup paused,
 * spawns the vehicle and level UI chosen by "LS", and seeds currency "DL" to 300 and price "CW" to
 * 100 if they are absent. Panel methods pause by setting timeScale to 0, and resume methods set it
 * back to 1. NextLevel raises LS and reloads scene 1 through LoadingScreenControl. ok, Yes and
 * hidePopUp move the shared Arrow to waypoints from GameController.gc, which must already be
 * assigned.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static GameManager gm;
    public GameObject gameoverpanel, successlevelpanel,  timeoverpanel, level6infopanel, pausepanel, InfoPanel, Midinfopanel,map,Level5buttons, Level7buttons, Level8buttons, Level9buttons;
   public GameObject[] hidesuccesArrow,hidemidArrow, Level6hidemid, SpawningPoint, Adz;
    public Text popUpText, Updatedollar, MidTextPanel;
    public GameObject[] cars, DestroyCar;
    public GameObject fieldslider;
    /// <summary>
    /// Used only for LS 5. Each ok call increments it, so the first call (count 2) takes the if
    /// branch and later calls take the else branch.
    /// </summary>
    int count = 1;

    // Start is called before the first frame update
    void Start()
    {

        gm = this;
        // The popup is set up before Spawn and freezes time at once. For LS values above 12, the
        // text stays unchanged but the game still pauses.
        setPopUpValue();
        Spawn();
      
        // Values are seeded only when the key is missing, so an existing balance carries over
        // between sessions.
        if(!PlayerPrefs.HasKey("DL"))
        {
            PlayerPrefs.SetInt("DL", 300);
        }
        if (!PlayerPrefs.HasKey("CW"))
        {
            PlayerPrefs.SetInt("CW", 100);
        }
        // Runs after seeding, so the label shows at least the default of 300 on first launch.
        Updatedollar.text = PlayerPrefs.GetInt("DL").ToString();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Gameover()
    {
        gameoverpanel.SetActive(true);
        Time.timeScale = 0;
    }
    public void Timeover()
    {
        timeoverpanel.SetActive(true);
        Time.timeScale = 0;
    }
    public void SuccessLevel()
    {
        successlevelpanel.SetActive(true);
        Time.timeScale = 0;
      

    }
    public void NextLevel()
    {
       
        // The new LS is read by Start when scene 1 reloads.
        PlayerPrefs.SetInt("LS", PlayerPrefs.GetInt("LS") + 1);
        LoadingScreenControl.load.LoadScreenExample(1);


    }
    public void Pause()
    {
        pausepanel.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Shows the given text and pauses. Resume or ok restores time.
    /// </summary>
    public void Info(string i)
    {
        MidTextPanel.text = i;
        Midinfopanel.SetActive(true);
        Time.timeScale = 0;
    }

    public void Mainmenue()
    {
        LoadingScreenControl.load.LoadScreenExample(0);
    }
    /// <summary>
    /// Reloads scene 1 with LS unchanged, so the same level restarts.
    /// </summary>
    public void Retry()
    {
        LoadingScreenControl.load.LoadScreenExample(1);
    }
    public void Resume()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Resumes time. For LS 0 to 3 and LS 10 it moves the arrow to the level's second waypoint. LS
    /// 4 only swaps arrow objects. LS 5 depends on count.
    /// </summary>
    public void ok()
    {
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("LS") == 0)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl1Second());
            hidesuccesArrow[0].SetActive(true);
            hidemidArrow[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("LS") == 1)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl2Second());
            hidesuccesArrow[1].SetActive(true);
            hidemidArrow[1].SetActive(false);

        }
        if (PlayerPrefs.GetInt("LS") == 2)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl3Second());
            hidesuccesArrow[2].SetActive(true);
            hidemidArrow[2].SetActive(false);

        }
        if (PlayerPrefs.GetInt("LS") == 3)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl4Second());
            hidesuccesArrow[3].SetActive(true);
            hidemidArrow[3].SetActive(false);

        }
        if (PlayerPrefs.GetInt("LS") == 4)
        {
          
            hidesuccesArrow[4].SetActive(true);
            hidemidArrow[4].SetActive(false);

        }
        if (PlayerPrefs.GetInt("LS")== 5)
        {
            count++;
            // Trace: count starts at 1, so the first ok on LS 5 makes it 2 and aims at
            // Level6Points[2]. A second ok makes it 3 and aims at Level6Points[1].
            if (count==2)
            {
                Arrow.ar.SetTransform(GameController.gc.Lvl6Third());
                hidesuccesArrow[4].SetActive(true);
                hidemidArrow[6].SetActive(false);
            }
            else
            {
                Arrow.ar.SetTransform(GameController.gc.Lvl6Second());
                hidemidArrow[4].SetActive(false);
                hidemidArrow[6].SetActive(true);
            }
            
        }
        if (PlayerPrefs.GetInt("LS") == 10)
        {
            hidesuccesArrow[5].SetActive(true);
            hidemidArrow[5].SetActive(false);
            Arrow.ar.SetTransform(GameController.gc.Lvl11Second());
        }
    }
    public void Yes()
    {
        // Acts only on LS 5. It repeats the first LS 5 branch of ok and also hides
        // Level6hidemid[0]. It does not change count.
        if(PlayerPrefs.GetInt("LS")==5)
        {
            Level6hidemid[0].SetActive(false);
            Arrow.ar.SetTransform(GameController.gc.Lvl6Third());
            hidesuccesArrow[4].SetActive(true);
            hidemidArrow[6].SetActive(false);
            Time.timeScale = 1;
        }
    }
    public void Lvel6Info()
    {
        if (PlayerPrefs.GetInt("LS") == 5)
        {
            level6infopanel.SetActive(true);
        }
    }
    public void HideMap()
        {
        map.SetActive(false);
    }
    /// <summary>
    /// Aims the arrow at the first waypoint for LS 0 to 6 and LS 10. Every other level only resumes
    /// time.
    /// </summary>
    public void hidePopUp()
    {
        if (PlayerPrefs.GetInt("LS") == 0)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl1First());
        }
        if (PlayerPrefs.GetInt("LS") == 1)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl2First());
        }
        if (PlayerPrefs.GetInt("LS") == 2)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl3First());
        }
        if (PlayerPrefs.GetInt("LS") == 3)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl4First());
        }
        if (PlayerPrefs.GetInt("LS") == 4)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl5First());
        }
        if (PlayerPrefs.GetInt("LS") == 5)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl6First());
        }
        if (PlayerPrefs.GetInt("LS") == 6)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl7First());
        }
        if (PlayerPrefs.GetInt("LS") == 10)
        {
            Arrow.ar.SetTransform(GameController.gc.Lvl11First());
        }
        Time.timeScale = 1;
    }
    public void LevelOneRespawn(int i,int Dcar, int spwn)
    {
        // The old car is deactivated, not destroyed.
        DestroyCar[Dcar].SetActive(false);
        // The new car becomes a child of SpawningPoint[i], with the prefab's position taken
        // relative to that point.
        Instantiate(cars[spwn], SpawningPoint[i].transform);

    }
    public void Level11Clip()
    {
        Time.timeScale = 0;
        InfoPanel.SetActive(true);
    }
    public void setPopUpValue()
    {
        int myValue = PlayerPrefs.GetInt("LS");
        Time.timeScale = 0;
        InfoPanel.SetActive(true);

        if (myValue == 0)
            popUpText.text = "Go To Cattle Farm To Buy Cows";

        else if (myValue == 1)
            popUpText.text = "Go To Feed Shop To Buy Feed For Cattles";

        else if (myValue == 2)
            popUpText.text = "Go To Your Cattle Farm";

        else if(myValue == 3)
            popUpText.text = "Go To Market And Buy tractor With Digger";

        else if (myValue == 4)
            popUpText.text = "Go To Field";

        else if (myValue == 5)
            popUpText.text = "Go To Market And Buy Seed Machine";

        else if (myValue == 6)
            popUpText.text = "Go To Fields";

        else if (myValue == 7)
            popUpText.text = "Go To Field And Water The Field";

        else if (myValue == 8)
            popUpText.text = "Go To Fields And Spray";

        else if (myValue == 9)
            popUpText.text = "Go To Fields for Harvesting";

        else if (myValue == 10)
            popUpText.text = "Go To Market";

        else if (myValue == 11)
            popUpText.text = "Go To market And Sale The Crops";
        else if (myValue == 12)
            popUpText.text = "Go To Market And Sale Fruits";

    }
    /// <summary>
    /// Deducts the price only when it is affordable. For example, DL 300 and CW 100 gives 200; with
    /// DL 50 nothing changes.
    /// </summary>
    public void setValue()
    {
        if(PlayerPrefs.GetInt("DL")>=PlayerPrefs.GetInt("CW"))
        {
            PlayerPrefs.SetInt("DL", PlayerPrefs.GetInt("DL") - PlayerPrefs.GetInt("CW"));
            Updatedollar.text = PlayerPrefs.GetInt("DL").ToString();
        }
        
       
    }
    /// <summary>
    /// Each LS value selects a fixed vehicle prefab and spawn point. LS 4, 6, 7, 8, 9 and 11 also
    /// activate fieldslider. LS 9 and 11 spawn no vehicle here.
    /// </summary>
    public void Spawn()
    {
        if (PlayerPrefs.GetInt("LS") == 0)
        {
            Instantiate(cars[0], SpawningPoint[0].transform);
        }
        if (PlayerPrefs.GetInt("LS") == 1)
        {
            Instantiate(cars[0], SpawningPoint[2].transform);
        }
        if (PlayerPrefs.GetInt("LS") == 2)
        {
            Instantiate(cars[0], SpawningPoint[4].transform);
        }
        if (PlayerPrefs.GetInt("LS") == 3)
        {
            Instantiate(cars[12], SpawningPoint[6].transform);
        }
        if (PlayerPrefs.GetInt("LS") == 4)
        {
            Level5buttons.SetActive(true);
            Instantiate(cars[12], SpawningPoint[10].transform);
            fieldslider.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LS") == 5)
        {
            Instantiate(cars[12], SpawningPoint[11].transform);
        }
        if (PlayerPrefs.GetInt("LS") == 6)
        {
            Level7buttons.SetActive(true);
            Instantiate(cars[4], SpawningPoint[14].transform);
            fieldslider.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LS") == 7)
        {
            Level8buttons.SetActive(true);
            Instantiate(cars[3], SpawningPoint[15].transform);
            fieldslider.SetActive(true);
        }
        if(PlayerPrefs.GetInt("LS") == 8)
        {
            Level9buttons.SetActive(true);
            Instantiate(cars[6], SpawningPoint[16].transform);
            fieldslider.SetActive(true);
        }
        if(PlayerPrefs.GetInt("LS") == 9)
        {
            fieldslider.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LS") == 10)
        {
            Instantiate(cars[12], SpawningPoint[18].transform);
        }
        if (PlayerPrefs.GetInt("LS") == 11)
        {
            fieldslider.SetActive(true);
        }
    }
    public void FishGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.welrerio.fish.master.evolution.hungry");
    }
    public void fIGHTINGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.WelreRio.royal.fighting.street.fighter.kungfu.heroes");
    }
    public void DUNKBALL()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.WelreRio.dunk.ball.orbia.shadow");
    }
    public void CustomAdz() {
        // The float in 0 to 2 is rounded to 0, 1 or 2. Index 1 is picked about half the time and 0
        // and 2 about a quarter each, so Adz needs three entries.
        Adz[Mathf.RoundToInt(Random.Range(0f, 2f))].SetActive(true);
    }

}
