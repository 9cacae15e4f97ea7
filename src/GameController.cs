/*
 * A scene registry reached through the static gc. It holds guide arrows, the info popup and its
 * texts, per-level waypoint transforms, field cubes and sprayer objects for other scripts to use.
 * sprayerclick and Stopsprayerclick switch a sprayer's collider on and off according to "LS".
 * HideInfo resumes time. The LvlN methods return fixed entries from LevelNPoints.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start. Scripts that read it depend on this Start having run first.
    /// </summary>
    public static GameController gc;
    public GameObject[] arrow;
    public GameObject InfoPopUp;
    public Text FillFieldTxt, FillFieldPanelTxt;
    /// <summary>
    /// These arrays are indexed from 0: First is [0] and Fifth is [4]. So Level5, 7, 8 and 9 need
    /// five entries, Level6 and Level10 need three, and the others need two.
    /// </summary>
    public Transform[] Level1Points, Level2Points, Level3Points, Level4Points, Level5Points, Level6Points, Level7Points, Level8Points, Level9Points, Level10Points, Level11Points;

    /// <summary>
    /// The cube arrays are indexed by FC values 1 to 4 in FieldsSlider.PlayAgain, so each needs
    /// five entries. Sprayer is indexed 0 to 2 for LS 6 to 8.
    /// </summary>
    public GameObject[] cubeLevel5, cubeLevel7, cubeLevel8, cubeLevel9, cubeLevel10, cubeLevel11,Sprayer;


    // Start is called before the first frame update
    void Start()
    {
        gc = this;
    }
    /// <summary>
    /// The sprayer's trigger collider, and so tile counting through Digger, is active only between
    /// this call and Stopsprayerclick. LS 6 maps to Sprayer[0], 7 to [1] and 8 to [2]; other levels
    /// do nothing.
    /// </summary>
    public void sprayerclick()
    {
        if(PlayerPrefs.GetInt("LS") == 6)
        {
            Sprayer[0].GetComponent<Collider>().enabled =true;
        }
        if (PlayerPrefs.GetInt("LS") == 7)
        {
            Sprayer[1].GetComponent<Collider>().enabled = true;
        }
        if (PlayerPrefs.GetInt("LS") == 8)
        {
            Sprayer[2].GetComponent<Collider>().enabled = true;
        }
    }
    public void Stopsprayerclick()
    {
        if (PlayerPrefs.GetInt("LS") == 6)
        {
            Sprayer[0].GetComponent<Collider>().enabled = false;
        }
        if (PlayerPrefs.GetInt("LS") == 7)
        {
            Sprayer[1].GetComponent<Collider>().enabled = false;
        }
        if (PlayerPrefs.GetInt("LS") == 8)
        {
            Sprayer[2].GetComponent<Collider>().enabled = false;
        }
    }
    /// <summary>
    /// Only resumes time. Hiding InfoPopUp is left to whoever calls this.
    /// </summary>
    public void HideInfo()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// Level N in these method names corresponds to LS value N-1. For example, LS 0 uses Lvl1First
    /// and Lvl1Second.
    /// </summary>
    public Transform Lvl1First()
    {
        return Level1Points[0];
    }
    public Transform Lvl1Second()
    {
        return Level1Points[1];
    }
    public Transform Lvl2First()
    {
        return Level2Points[0];
    }
    public Transform Lvl2Second()
    {
        return Level2Points[1];
    }
    public Transform Lvl3First()
    {
        return Level3Points[0];
    }
    public Transform Lvl3Second()
    {
        return Level3Points[1];
    }
    public Transform Lvl4First()
    {
        return Level4Points[0];
    }
    public Transform Lvl4Second()
    {
        return Level4Points[1];
    }
    public Transform Lvl5First()
    {
        return Level5Points[0];
    }
    public Transform Lvl5Second()
    {
        return Level5Points[1];
    }
    public Transform Lvl5Third()
    {
        return Level5Points[2];
    }
    public Transform Lvl5Forth()
    {
        return Level5Points[3];
    }
    public Transform Lvl5Fifth()
    {
        return Level5Points[4];
    }
    public Transform Lvl6First()
    {
        return Level6Points[0];
    }
    public Transform Lvl6Second()
    {
        return Level6Points[1];
    }
    public Transform Lvl6Third()
    {
        return Level6Points[2];
    }
    public Transform Lvl7First()
    {
        return Level7Points[0];
    }
    public Transform Lvl7Second()
    {
        return Level7Points[1];
    }
    public Transform Lvl7Third()
    {
        return Level7Points[2];
    }
    public Transform Lvl7Forth()
    {
        return Level7Points[3];
    }
    public Transform Lvl7Fifth()
    {
        return Level7Points[4];
    }
    public Transform Lvl8First()
    {
        return Level8Points[0];
    }
    public Transform Lvl8Second()
    {
        return Level8Points[1];
    }
    public Transform Lvl8Third()
    {
        return Level8Points[2];
    }
    public Transform Lvl8Forth()
    {
        return Level8Points[3];
    }
    public Transform Lvl8Fifth()
    {
        return Level8Points[4];
    }
    public Transform Lvl9First()
    {
        return Level9Points[0];
    }
    public Transform Lvl9Second()
    {
        return Level9Points[1];
    }
    public Transform Lvl9Third()
    {
        return Level9Points[2];
    }
    public Transform Lvl9Forth()
    {
        return Level9Points[3];
    }
    public Transform Lvl9Fifth()
    {
        return Level9Points[4];
    }
    public Transform Lvl10First()
    {
        return Level10Points[0];
    }
    public Transform Lvl10Second()
    {
        return Level10Points[1];
    }
    public Transform Lvl10Third()
    {
        return Level10Points[2];
    }
    public Transform Lvl11First()
    {
        return Level11Points[0];
    }
    public Transform Lvl11Second()
    {
        return Level11Points[1];
    }
}
