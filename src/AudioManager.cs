using UnityEngine;

public class AudioManager : MonoBehaviour
{
    private static AudioManager instance;

    [SerializeField]
    AudioSource source;
    [SerializeField]
    AudioClip[] clips;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Plays the clip of that name; a name with no clip plays nothing.
    /// </summary>
    public static void PlaySound(string soundName, float volume)
    {
        foreach (AudioClip clip in instance.clips)
        {
            if (clip.name == soundName) instance.source.PlayOneShot(clip, volume);
        }
    }
}
