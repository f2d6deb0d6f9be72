using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the object of a level's levelTimedRelaxedModeToggle. Once the player has changed that
/// toggle, submitted is true, so the level's CurrentPlayerTimedRelaxedModeUpdate takes the new mode.
/// </summary>
public class LevelTimedRelaxedModeScript : MonoBehaviour
{
    public bool submitted;

    private void Awake()
    {
        GetComponent<Toggle>().onValueChanged.AddListener(delegate { submitted = true; });
    }
}
