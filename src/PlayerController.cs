using UnityEngine;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Called by HurtPlayer when the mine is touched; it ends the run.
    /// </summary>
    public void hurt()
    {
        GameManager.gm.Gameover();
    }
}
