using UnityEngine;

/// <summary>
/// Fits the camera to the game's 2048x1152 world and records the screen it did it for in
/// GameManager (lastScreenWidth, lastScreenHeight, fullscreen).
/// </summary>
public class AdjustScreen : MonoBehaviour
{
    /// <summary>
    /// Half the world's height: the orthographic camera shows 1152 units from top to bottom.
    /// </summary>
    private const float ORTHOGRAPHIC_SIZE = 576.0f;

    public void InicijalizujPodatke()
    {
        Camera.main.orthographicSize = ORTHOGRAPHIC_SIZE;

        GameManager.instance.lastScreenWidth = Screen.width;
        GameManager.instance.lastScreenHeight = Screen.height;
        GameManager.instance.fullscreen = Screen.fullScreen;
    }
}
