/*
 * On a 2D trigger contact with a Player-tagged collider, it calls hurt on the PlayerController
 * that was found once at Start.
 */
using UnityEngine;

public class HurtPlayer : MonoBehaviour
{
    PlayerController thePlayer;
    // Use this for initialization
    void Start()
    {
        thePlayer = FindObjectOfType<PlayerController>();

    }
    void OnTriggerEnter2D(Collider2D other)

    {
        if (other.tag == "Player")
        {
            thePlayer.hurt();
        }
    }
}
