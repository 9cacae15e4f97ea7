/*
 * Drives the Animator's IsDown and IsUp flags: each Down or Up call sets one flag and clears the
 * other, the False calls clear one flag, and DownPicker also shows the cube.
 */
using UnityEngine;

public class PickerUpDown : MonoBehaviour
{
    Animator anim;
    public GameObject cube;
    void Start()
    {
        anim = GetComponent<Animator>();

    }
    public void DownPicker()
    {
        anim.SetBool("IsDown", true);
        anim.SetBool("IsUp", false);
        cube.SetActive(true);
    }
    public void DownPickerFalse()
    {
        anim.SetBool("IsDown", false);
    }
    public void UpPicker()
    {
        anim.SetBool("IsUp", true);
        anim.SetBool("IsDown", false);
    }
    public void UpPickerFalse()
    {
        anim.SetBool("IsUp", false);
    }
}
