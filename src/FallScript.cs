using UnityEngine;

/// <summary>
/// Any object tagged Player that enters this trigger ends the run.
/// </summary>
public class FallScript : MonoBehaviour
{
    public GameObject gameOverPanel;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            print("TriGGGGGGGGerrrrrrrrrrrrrrrrrrrrredddddddddddddd");

            // Freezes gameplay behind the game-over panel and silences the car audio, which
            // timeScale alone does not stop.
            Time.timeScale = 0;
            gameOverPanel.SetActive(true);
            RCC_CarControllerV3.rcc.StopAudio();
        }
    }
}
