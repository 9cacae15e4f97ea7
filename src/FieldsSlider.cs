/*
 * Counts worked field tiles and shows the count on a UI slider as a fraction of a target: 36 when
 * "LS" is 9, otherwise 232. DealDamge is called once per tile. At 232 it raises the field counter
 * "FC" in PlayerPrefs, pauses the game and shows a popup, and PlayAgain then reveals the next
 * field's cube and points the arrow at it. When the fifth field is finished (FC already 4), it
 * resets FC, may unlock the next level in "OL", plays a timeline clip and later calls StartClip to
 * show success. Start must run before any tile is counted, because it assigns the static `load`.
 */
using UnityEngine;
using UnityEngine.UI;

public class FieldsSlider : MonoBehaviour
{
    /// <summary>
    /// This is the singleton that Digger calls for each tile. It is assigned in Start.
    /// </summary>
    public static FieldsSlider load;
    public Slider healthbar;
    public GameObject MassagePopup;
    /// <summary>
    /// This is the number of tiles worked on the current field. ShowPopUp and PlayAgain reset it to
    /// 0 for each field.
    /// </summary>
    public float CurrentHealth { get; set; }
    public float MaxHealth { get; set; }
    // Start is called before the first frame update
    public void Start()
    {
        // FC is written as 0 on every Start, so the completed-field count never survives a scene
        // load. The HasKey branch below always runs, because the key has just been set.
        PlayerPrefs.SetInt("FC", 0);

        load = this;
        PlayerPrefs.SetInt("FC", 0);
        print(PlayerPrefs.GetInt("FC"));
        if (PlayerPrefs.HasKey("FC"))
        {

            
            PlayerPrefs.SetInt("FC", 0);

        }
        healthbar =GetComponent<Slider>();
        // Level 9 has a target of 36 tiles; every other level uses 232.
        if (PlayerPrefs.GetInt("LS") == 9)
        {
            MaxHealth = 36;
        }
        else
        {
            MaxHealth = 232;
        }
        CurrentHealth = 0;
        // Later updates write CurrentHealth / MaxHealth, so the slider is expected to span 0 to 1.
        // For example, 116 of 232 tiles gives 0.5.
        healthbar.value = CurrentHealth;
    }

    public void DealDamge(float damgeValues)
    {

        CurrentHealth += damgeValues;
        healthbar.value = CurrentHealth / MaxHealth;
        if (PlayerPrefs.GetInt("LS") == 9)
        {
            // On level 9, the success panel appears once 36 tiles are reached. This check runs
            // before the 232 check below.
            if (CurrentHealth >= 36)
            {
                GameManager.gm.SuccessLevel();
            }
        }
        // The 232 threshold is fixed here and does not read MaxHealth. FC values 0 to 3 are raised
        // to 1 to 4 with a popup; FC 4 means the fifth field has just been done.
        if (CurrentHealth >= 232)
        {
            if (PlayerPrefs.GetInt("FC") != 4)
            {
                // The increment comes before the text checks, so they see the new count. For
                // example, FC 0 becomes 1 and shows "Go To Second Field".
                PlayerPrefs.SetInt("FC", PlayerPrefs.GetInt("FC")+1);
                ShowPopUp();
                if (PlayerPrefs.GetInt("FC")==1)
                    GameController.gc.FillFieldTxt.text = "Go To Second Field";


                if (PlayerPrefs.GetInt("FC") == 2)
                    GameController.gc.FillFieldTxt.text = "Go To Third Field";

               
                if (PlayerPrefs.GetInt("FC") == 3) 
                    GameController.gc.FillFieldTxt.text = "Go To Forth Field";


                if (PlayerPrefs.GetInt("FC") == 4)
                    GameController.gc.FillFieldTxt.text = "Go To Fifth Field";
                print(PlayerPrefs.GetInt("FC"));
            }
            else
            {
                // Resets the field count and progress, and unlocks the next level in "OL" only when
                // the current level is the highest one unlocked.
                PlayerPrefs.SetInt("FC", 0);
                CurrentHealth = 0;
                if (PlayerPrefs.GetInt("LS") == PlayerPrefs.GetInt("OL"))
                {
                    PlayerPrefs.SetInt("OL", PlayerPrefs.GetInt("LS")+1);


                }
                MassagePopup.SetActive(false);
                // Timeline clip 3 plays here and is switched off again in StartClip.
                TimeLineController.timeline.Play(3);
                // Invoke finds the method by its name string, so renaming StartClip would silently
                // stop the success panel from appearing. The 15-second delay runs on scaled time.
                Invoke("StartClip", 15f);
            }


        }

    }
    /// <summary>
    /// Runs from the Invoke above. It hides clip 3 and shows the level success panel.
    /// </summary>
    public void StartClip()
    {
        TimeLineController.timeline.FalseClip(3);
        GameManager.gm.SuccessLevel();
    }

    /// <summary>
    /// Returns the same ratio that DealDamge writes to the slider.
    /// </summary>
    private float CalculateHealth()
    {
        return CurrentHealth / MaxHealth;
    }
    /// <summary>
    /// Resets the tile count for the next field and freezes time until PlayAgain sets it back to 1.
    /// </summary>
    void ShowPopUp() {
        CurrentHealth = 0;
        Time.timeScale = 0;
        MassagePopup.SetActive(true);
    
    }
    /// <summary>
    /// Expects FC to have been raised already by DealDamge. For LS 4, 6, 7 and 8 it activates
    /// cubeLevelN[FC] and arrow 0, 1, 2 or 3, then aims Arrow at the matching waypoint. LS 9
    /// handles only FC 1.
    /// </summary>
    public void PlayAgain()
    {
        // LS values are one below the level number, so LS 4 uses cubeLevel5 and the Lvl5
        // waypoints.
        if (PlayerPrefs.GetInt("LS") == 4)
        {
            if (PlayerPrefs.GetInt("FC") == 1)
            {
                GameController.gc.cubeLevel5[1].SetActive(true);
                GameController.gc.arrow[0].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl5Second());

            }
            if (PlayerPrefs.GetInt("FC") == 2)
            {
                GameController.gc.cubeLevel5[2].SetActive(true);
                GameController.gc.arrow[0].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl5Third());

            }
            if (PlayerPrefs.GetInt("FC") == 3)
            {
                GameController.gc.cubeLevel5[3].SetActive(true);
                GameController.gc.arrow[0].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl5Forth());

            }
            if (PlayerPrefs.GetInt("FC") == 4)
            {
                GameController.gc.cubeLevel5[4].SetActive(true);
                GameController.gc.arrow[0].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl5Fifth());

            }
        }
        if (PlayerPrefs.GetInt("LS") == 6)
        {
            if (PlayerPrefs.GetInt("FC") == 1)
            {
                GameController.gc.cubeLevel7[1].SetActive(true);
                GameController.gc.arrow[1].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl7Second());

            }
            if (PlayerPrefs.GetInt("FC") == 2)
            {
                GameController.gc.cubeLevel7[2].SetActive(true);
                GameController.gc.arrow[1].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl7Third());

            }
            if (PlayerPrefs.GetInt("FC") == 3)
            {
                GameController.gc.cubeLevel7[3].SetActive(true);
                GameController.gc.arrow[1].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl7Forth());

            }
            if (PlayerPrefs.GetInt("FC") == 4)
            {
                GameController.gc.cubeLevel7[4].SetActive(true);
                GameController.gc.arrow[1].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl7Fifth());

            }
        }
        if (PlayerPrefs.GetInt("LS") == 7)
        {
            if (PlayerPrefs.GetInt("FC") == 1)
            {
                GameController.gc.cubeLevel8[1].SetActive(true);
                GameController.gc.arrow[2].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl8Second());

            }
            if (PlayerPrefs.GetInt("FC") == 2)
            {
                GameController.gc.cubeLevel8[2].SetActive(true);
                GameController.gc.arrow[2].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl8Third());

            }
            if (PlayerPrefs.GetInt("FC") == 3)
            {
                GameController.gc.cubeLevel8[3].SetActive(true);
                GameController.gc.arrow[2].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl8Forth());

            }
            if (PlayerPrefs.GetInt("FC") == 4)
            {
                GameController.gc.cubeLevel8[4].SetActive(true);
                GameController.gc.arrow[2].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl8Fifth());

            }
        }
        if (PlayerPrefs.GetInt("LS") == 8)
        {
            if (PlayerPrefs.GetInt("FC") == 1)
            {
                GameController.gc.cubeLevel9[1].SetActive(true);
                GameController.gc.arrow[3].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl9Second());

            }
            if (PlayerPrefs.GetInt("FC") == 2)
            {
                GameController.gc.cubeLevel9[2].SetActive(true);
                GameController.gc.arrow[3].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl9Third());

            }
            if (PlayerPrefs.GetInt("FC") == 3)
            {
                GameController.gc.cubeLevel9[3].SetActive(true);
                GameController.gc.arrow[3].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl9Forth());

            }
            if (PlayerPrefs.GetInt("FC") == 4)
            {
                GameController.gc.cubeLevel9[4].SetActive(true);
                GameController.gc.arrow[3].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl9Fifth());

            }
        }
        if (PlayerPrefs.GetInt("LS") == 9)
        {
            if (PlayerPrefs.GetInt("FC") == 1)
            {
                GameController.gc.cubeLevel10[1].SetActive(true);
                GameController.gc.arrow[4].SetActive(true);
                Arrow.ar.SetTransform(GameController.gc.Lvl10Second());

            }
        }

        // MaxHealth goes back to 232 for every level here, including level 9, where Start had set
        // 36.
        MaxHealth = 232;
        CurrentHealth = 0;
        healthbar.value = CurrentHealth;
        // Undoes the pause set by ShowPopUp.
        Time.timeScale = 1;
        MassagePopup.SetActive(false);
    }
}
