/*
 * Level-select screen: it makes sure both saved keys exist, unlocks buttons up to the furthest
 * reached level, opens challenge dialogs, and stores the chosen level before calling the loading
 * screen with 1.
 */
using UnityEngine;

public class LevelLoad : MonoBehaviour
{
    public GameObject[] Locks;
    public GameObject[] ChallengeDialoge;
    public bool wait;
    void Start()
    {
        // Both keys are written as 0 on first run, so MissionLoader and Timer read level 0 and
        // only the first lock opens.
        if (!PlayerPrefs.HasKey("LS"))
        {
            PlayerPrefs.SetInt("LS", 0);

        }

        if (!PlayerPrefs.HasKey("OL"))
        {
            PlayerPrefs.SetInt("OL", 0);
        }
        int level = PlayerPrefs.GetInt("OL");

        // Hides locks 0 through OL inclusive, capped by the array length; with OL 2, locks 0, 1
        // and 2 open.
        for (int i = 0; i <= level && i < Locks.Length; i++)
        {
            Locks[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void DialogBox(int id)
    {
        ChallengeDialoge[id].SetActive(true);
    }
    public void LevelSelction(int id)
    {
        print("Clicked :" + id);
        PlayerPrefs.SetInt("LS", id);
        print("level selected LS " + PlayerPrefs.GetInt("LS"));
        LoadingScreenControl.load.LoadScreenExample(1);




    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.farming.simulation.farmer");
    }
    public void RateUspro()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.farming.simulation.farmer.pro");
    }

}
