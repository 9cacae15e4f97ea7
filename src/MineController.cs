using UnityEngine;

public class MineController : MonoBehaviour
{

    public GameObject explosion;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)

    {
        if (other.tag == "Player")
        {
            // Destroy is deferred to the end of the frame, so the transform can still be read on
            // the next line. The explosion spawns at the mine's position and rotation.
            Destroy(this.gameObject);
            Instantiate(explosion, this.gameObject.transform.position, this.gameObject.transform.rotation);
        }

    }

}
