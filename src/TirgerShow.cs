/*
 * Routes trigger contacts by tag to level steps. It calls GameManager.gm.LevelOneRespawn, plays or
 * hides cutscene clips through TimeLineController, sets info text, and often pauses time.
 */
using UnityEngine;

public class TirgerShow : MonoBehaviour
{

    public GameObject infopanel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void AgainStart()
    {
        TimeLineController.timeline.FalseClip(0);
        GameManager.gm.Info("Go To Your Cattle Farm");


    }
    public void AgainStart2()
    {
        TimeLineController.timeline.FalseClip(1);
        GameManager.gm.Info("Go Back To Cattle Farm And Feed Your Cattles");

    }
    public void AgainStart3()
    {
        TimeLineController.timeline.FalseClip(2);
        GameManager.gm.Info("Go To Market And Sale Milk");

    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "cowinfo")
        {
            other.gameObject.SetActive(false);
            GameManager.gm.LevelOneRespawn(1, 0, 9);
            // Clip 0 started here is hidden again by AgainStart; clips 1 and 2 pair with
            // AgainStart2 and AgainStart3 the same way.
            TimeLineController.timeline.Play(0);
            // Invoke runs on scaled time, so the delayed AgainStart waits while time is paused,
            // and the name string must match the method name.
            Invoke("AgainStart", 12f);
            RCC_CarControllerV3.rcc.StopAudio();

        }
        if (other.tag == "GrassPoint")
        {
            GameManager.gm.LevelOneRespawn(3, 1, 10);
            TimeLineController.timeline.Play(1);
            Invoke("AgainStart2", 3f);

        }
        if (other.tag == "Milkpoint")
        {
            GameManager.gm.LevelOneRespawn(5, 2, 11);
            TimeLineController.timeline.Play(2);
            Invoke("AgainStart3", 10f);

        }

        if (other.tag == "Mpoint")
        {

            GameManager.gm.Info("Go To Feild Area");
            GameManager.gm.LevelOneRespawn(7, 3, 1);
            // Pausing here also freezes the Timer countdown until something sets timeScale back.
            Time.timeScale = 0;
        }
        if (other.tag == "Spoint")
        {
            GameManager.gm.Info("Go To Seed Market And Buy Seeds");
            GameManager.gm.LevelOneRespawn(12, 5, 2);
            Time.timeScale = 0;
        }
        // This block runs only on level 5. Deactivating this object ends further contacts, yet the
        // rest of this block still runs.
        if (other.tag == "SShop" && PlayerPrefs.GetInt("LS") == 5)
        {
            GameManager.gm.Lvel6Info();
            this.gameObject.SetActive(false);
            GameManager.gm.LevelOneRespawn(13, 2, 2);
            Arrow.ar.SetTransform(GameController.gc.Lvl11Second());
            Time.timeScale = 0;
        }
        if (other.tag == "harvetser")
        {
            GameManager.gm.Info("harvetser");

            GameManager.gm.LevelOneRespawn(19, 6, 8);

            Time.timeScale = 0;
        }
    }
}
