/*
 * Removes the whole game object it sits on when DestroyEvent is called.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
    public void DestroyEvent()
    {
        Destroy(this.gameObject);
    }
}
