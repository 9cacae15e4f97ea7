/*
 * Trigger checkpoint for levels 6 to 8: on contact it freezes time, hides a guide arrow, opens the
 * shared info popup with that level's instruction text, then removes itself. All the state it
 * touches lives on the GameController.gc singleton, so its arrow list, popup and text field must
 * exist before contact.
 */
using UnityEngine;

public class SprayerScript : MonoBehaviour
{
    /// <summary>
    /// The game pauses here until the info popup is handled. Each "Player" block below runs on its
    /// own level, LS 6, 7 or 8, and turns off that level's guide arrow.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // This block runs on any level for its tag and hides arrow 0; when LS is outside 6 to 8,
        // the popup text is left as it was.
        if (other.tag == "PLayer")
        {
            // A timeScale of 0 also freezes Timer's countdown, which subtracts Time.deltaTime.
            Time.timeScale = 0;
            GameController.gc.arrow[0].SetActive(false);
            GameController.gc.InfoPopUp.SetActive(true);
            if (PlayerPrefs.GetInt("LS") == 6)
            {
                GameController.gc.FillFieldPanelTxt.text = " Click On Start to Sow Seeds In The Field";
            }
            if (PlayerPrefs.GetInt("LS") == 7)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Water The Field";
            }
            else if (PlayerPrefs.GetInt("LS") == 8)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Spray In All Field";
            }
            // Destroy takes effect at frame end, so the checks below still run in this call, but
            // the tag and LS tests keep more than one block from matching.
            Destroy(this.gameObject);

        }
        // Inside each LS-specific block the inner checks test LS again, so only the branch for
        // that block's own level sets the text.
        if (other.tag == "Player" && PlayerPrefs.GetInt("LS") == 6)
        {
            Time.timeScale = 0;
            GameController.gc.arrow[1].SetActive(false);
            GameController.gc.InfoPopUp.SetActive(true);
            if (PlayerPrefs.GetInt("LS") == 6)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Sow Seeds In The Field";
            }
            if (PlayerPrefs.GetInt("LS") == 7)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Water The Field";
            }
            else if (PlayerPrefs.GetInt("LS") == 8)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Spray In All Field";
            }
            Destroy(this.gameObject);
        }
        // LS 7 hides arrow 2, just as LS 6 above hides arrow 1.
        if (other.tag == "Player" && PlayerPrefs.GetInt("LS") == 7)
        {
            Time.timeScale = 0;
            GameController.gc.arrow[2].SetActive(false);
            GameController.gc.InfoPopUp.SetActive(true);
            if (PlayerPrefs.GetInt("LS") == 6)
            {
                GameController.gc.FillFieldPanelTxt.text = " Click On Start to Sow Seeds In The Field";
            }
            if (PlayerPrefs.GetInt("LS") == 7)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Water The Field";
            }
            else if (PlayerPrefs.GetInt("LS") == 8)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Spray In All Field";
            }
            Destroy(this.gameObject);
        }
        // Level 8 hides arrow 6 as well as arrow 3, and it hides arrow 6 before pausing.
        if (other.tag == "Player" && PlayerPrefs.GetInt("LS") == 8)
        {
            GameController.gc.arrow[6].SetActive(false);
            Time.timeScale = 0;
            GameController.gc.arrow[3].SetActive(false);
            GameController.gc.InfoPopUp.SetActive(true);
            if (PlayerPrefs.GetInt("LS") == 6)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Sow Seeds In The Field";
            }
            if (PlayerPrefs.GetInt("LS") == 7)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Water The Field";
            }
            else if (PlayerPrefs.GetInt("LS") == 8)
            {
                GameController.gc.FillFieldPanelTxt.text = "Click On Start to Spray In All Field";
            }
            Destroy(this.gameObject);
        }
    }
}
