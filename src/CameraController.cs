using UnityEngine;

public class CameraController : MonoBehaviour
{

    public GameObject target;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Follows the target on x and y only. z stays at -10, so the camera sits in front of a 2D
        // scene.
        transform.position = new Vector3(target.transform.position.x, target.transform.position.y, -10f);
    }
}
