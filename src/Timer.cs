/*
 * Per-level countdown shown as m:ss. Start picks the duration from LS. Update subtracts scaled
 * time and, below one second, stops the clock, shows the time-over panel once, and pauses. A
 * rewarded ad can restart the clock at 30 seconds and resume play; cancelling hands off to
 * GameManager's game over.
 */
using AppAdvisory.Ads;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public GameObject gameOver, TimeOver;
    public int timeLeft;
    public static Timer timi;
    public Text TimerText;
    public float countdownTime;
    bool adOn;
    public static bool timeOn = true;
    public GameObject GameoverDia;
    private bool check = true;

    void Awake()
    {


    }
    void Start()
    {
        timi = this;
        adOn = true;
        timeOn = true;
        // Levels outside 0 to 12 keep the countdownTime set in the inspector.
        if (PlayerPrefs.GetInt("LS") == 0)

            countdownTime = 80;
        if (PlayerPrefs.GetInt("LS") == 1)

            countdownTime = 80;

        if (PlayerPrefs.GetInt("LS") == 2)

            countdownTime = 110;
        if (PlayerPrefs.GetInt("LS") == 3)

            countdownTime = 80;

        if (PlayerPrefs.GetInt("LS") == 4)

            countdownTime = 400;

        if (PlayerPrefs.GetInt("LS") == 5)

            countdownTime = 80;

        if (PlayerPrefs.GetInt("LS") == 6)

            countdownTime = 400;

        if (PlayerPrefs.GetInt("LS") == 7)

            countdownTime = 400;

        if (PlayerPrefs.GetInt("LS") == 8)

            countdownTime = 400;

        if (PlayerPrefs.GetInt("LS") == 9)

            countdownTime = 400;


        if (PlayerPrefs.GetInt("LS") == 10)

            countdownTime = 200;

        if (PlayerPrefs.GetInt("LS") == 11)

            countdownTime = 80;

        if (PlayerPrefs.GetInt("LS") == 12)

            countdownTime = 80;


    }

    // Update is called once per frame
    void Update()
    {
        // timeOn is static and shared by all Timers; while other scripts hold timeScale at 0,
        // deltaTime is 0, so the clock holds.
        if (timeOn)
            countdownTime -= Time.deltaTime;



        // For 125.7 seconds: minutes is 2, seconds is floor(5.7) = 5, and the text shows 2:05.
        int minutes = Mathf.FloorToInt(countdownTime / 60);
        int seconds = Mathf.FloorToInt(countdownTime - minutes * 60);
        TimerText.text = string.Format("{0:0}:{1:00}", minutes, seconds);
        if (countdownTime < 1)
        {
            timeOn = false;
            // adOn makes the panel open only once per countdown; settime re-arms it.
            if (adOn)
            {
                adOn = false;
                TimeOver.SetActive(true);

            }
            Time.timeScale = 0;

        }
    }




    public void settime(float t)
    {
        adOn = true;
        timeOn = true;
        countdownTime = t;
    }
    public void cancelMenu()
    {
        TimeOver.SetActive(false);
        GameManager.gm.Gameover();
    }
    //ADVERTISMENT
    public void onPlayReward()
    {
        // On success it restarts the clock at 30 seconds, hides both panels and unpauses; on
        // failure it shows the gameOver panel.
        AdsManager.instance.ShowRewardedVideo((bool success) =>
        {
            if (success)
            {
                settime(30f);
                TimeOver.SetActive(false);
                gameOver.SetActive(false);
                Time.timeScale = 1;
            }
            else
            {
                gameOver.SetActive(true);
            }
        });
    }







}
