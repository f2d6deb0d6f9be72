using UnityEngine;

/// <summary>
/// Plays the background music. It sits on its own object in the game scene and sets instance in
/// Awake, before GameManager's Awake asks it for the menu music.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    private AudioSource muzika;

    void Awake()
    {
        instance = this;
        muzika = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Plays the clip in a loop; the clip that is already playing goes on without a restart.
    /// </summary>
    public void PlayBackground(AudioClip clip)
    {
        if (muzika.clip == clip && muzika.isPlaying)
            return;
        muzika.clip = clip;
        muzika.loop = true;
        muzika.Play();
    }
}
