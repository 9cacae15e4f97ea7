/*
 * When a harvesterField-tagged collider enters, it destroys that object and makes this object's
 * mesh visible.
 */
using UnityEngine;

public class Loadingmachine : MonoBehaviour
{
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "harvesterField")
        {
            Destroy(other.gameObject);
            gameObject.GetComponent<MeshRenderer>().enabled = true;
        }
    }
}
