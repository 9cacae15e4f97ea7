using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene-wide singleton, its "load" field set in Start: shows the loading screen and loads a scene
/// by build index, 0 for the menu and 1 for gameplay.
/// </summary>
public class LoadingScreenControl : MonoBehaviour
{
    public static LoadingScreenControl load;
    public GameObject loadingScreenObj;

    // Start is called before the first frame update
    void Start()
    {
        load = this;
    }
    public void LoadScreenExample(int sceneIndex)
    {
        loadingScreenObj.SetActive(true);
        SceneManager.LoadScene(sceneIndex);
    }
}
