// Stand-in for the car controller of the car-physics asset (RCC_CarControllerV3): no driving or
// sound here. rcc is the newest car, set on Awake; StopAudio turns its engine sound off.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public static RCC_CarControllerV3 rcc;

    public bool engineSound = true;

    void Awake()
    {
        rcc = this;
    }

    public void StopAudio()
    {
        engineSound = false;
    }
}
