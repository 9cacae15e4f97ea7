/*
 * Cutscene access point: Play(i) shows clip i and starts director i, and FalseClip(i) hides clip
 * i; the static timeline field is only set once Start runs.
 */
using UnityEngine;
using UnityEngine.Playables;

public class TimeLineController : MonoBehaviour
{
    public PlayableDirector[] playableDirectors;
    public static TimeLineController timeline;
    public GameObject[] clip;
    public void Start()
    {
        timeline = this;
    }

    public void Play(int i)
    {
        clip[i].SetActive(true);
        playableDirectors[i].Play();
    }
    public void FalseClip(int i)
    {
        clip[i].SetActive(false);
    }
}
