using UnityEngine;

/// <summary>
/// Moves this object by a fixed 0.2 units per call, so equal numbers of Down and Up calls bring it
/// back to its start height.
/// </summary>
public class DiggerAnim : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Down()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y-0.2f, transform.position.z);
    }
    public void Up()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
    }
}
