/*
 * Responds to trigger contacts with tagged objects. Guide markers ("fieldcube", "fieldcube2")
 * pause the game, hide arrows and show the info popup. Field tiles are revealed or recoloured and
 * have their collider disabled, then counted once each through FieldsSlider.load.DealDamge(1). It
 * relies on the static GameController.gc and FieldsSlider.load having been assigned before the
 * first contact.
 */
using UnityEngine;

public class Digger : MonoBehaviour
{

    /// <summary>
    /// Index 0 is used for seeded tiles, 1 for watered tiles and 2 for sprayed and harvester tiles,
    /// so the array needs at least three entries.
    /// </summary>
    public Material[] mat;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "fieldcube")
        {
            // Time stays frozen until something sets timeScale back to 1, such as
            // GameController.HideInfo.
            Time.timeScale = 0;
            GameController.gc.arrow[0].SetActive(false);
            GameController.gc.FillFieldPanelTxt.text = "Ploughing All Field";
            GameController.gc.InfoPopUp.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.tag == "fieldcube2")
        {
            Time.timeScale = 0;
            GameController.gc.arrow[6].SetActive(false);
            GameController.gc.arrow[1].SetActive(false);
            GameController.gc.FillFieldPanelTxt.text = "Sow Seed in the Field";
            GameController.gc.InfoPopUp.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.tag == "Feild")
        {
            other.gameObject.SetActive(true);
            other.GetComponent<MeshRenderer>().enabled = true;
            // The collider is turned off before counting, so a tile cannot enter the trigger again
            // and add a second unit of progress.
            other.GetComponent<Collider>().enabled = false;
            FieldsSlider.load.DealDamge(1);

        }
        if (other.tag == "SeedField")
        {
            other.GetComponent<MeshRenderer>().material = mat[0];
            other.gameObject.SetActive(true);
            other.GetComponent<Collider>().enabled = false;
            FieldsSlider.load.DealDamge(1);
        }
        if (other.tag == "WaterField")
        {
            other.GetComponent<MeshRenderer>().material = mat[1];
            other.gameObject.SetActive(true);
            other.GetComponent<Collider>().enabled = false;
            FieldsSlider.load.DealDamge(1);
        }
        if (other.tag == "sprayField")
        {
            other.GetComponent<MeshRenderer>().material = mat[2];
            other.gameObject.SetActive(true);
            other.GetComponent<Collider>().enabled = false;
            FieldsSlider.load.DealDamge(1);
        }
        if (other.tag == "harvesterField")
        {
            other.GetComponent<MeshRenderer>().material = mat[2];
            other.gameObject.SetActive(true);
            other.GetComponent<Collider>().enabled = false;
            FieldsSlider.load.DealDamge(1);
            Destroy(other.gameObject);

        }
        if (other.tag == "destroy")
        {
            other.GetComponent<Collider>().enabled = false;
            FieldsSlider.load.DealDamge(1);
            // After being counted once, the object is moved 2.5 units straight down.
            other.gameObject.transform.position = new Vector3(other.gameObject.transform.position.x, other.gameObject.transform.position.y - 2.5f, other.gameObject.transform.position.z);
        }
    }
}
