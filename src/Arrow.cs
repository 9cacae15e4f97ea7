using UnityEngine;

/// <summary>
/// Guide arrow. Scene-wide singleton: its "ar" field is set in Start. Each Update turns the arrow
/// to face the target that SetTransform gave last.
/// </summary>
public class Arrow : MonoBehaviour
{
    public static Arrow ar;
    Transform target;

    // Start is called before the first frame update
    void Start()
    {
        ar = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (target != null)
        {
            transform.LookAt(target);
        }
    }
    public void SetTransform(Transform t)
    {
        target = t;
    }
}
