/*
 * Activates the mission object whose index equals the selected level LS.
 */
using UnityEngine;

public class MissionLoader : MonoBehaviour
{
    public GameObject[] Mission;
    void Start()
    {
        Mission[PlayerPrefs.GetInt("LS")].SetActive(true);
    }
}
