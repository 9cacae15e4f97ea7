/*
 * When a Player-tagged collider reaches this trigger, it shows the success panel, pauses time, and
 * unlocks the next level only when the played level LS equals the furthest one, OL.
 */
using UnityEngine;

public class Succeslevel : MonoBehaviour
{
    public GameObject successlevelpanel;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            successlevelpanel.SetActive(true);
            Time.timeScale = 0;

            if (PlayerPrefs.GetInt("LS") == PlayerPrefs.GetInt("OL"))
            {
                PlayerPrefs.SetInt("OL", PlayerPrefs.GetInt("LS") + 1);
            }
        }
    }
}
