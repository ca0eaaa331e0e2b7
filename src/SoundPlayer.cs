/*
 * Keeps the most recently awakened instance in Instance so other scripts can play one-shot clips
 * and stop the separate looping source.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour
{
    public static SoundPlayer Instance;
    public AudioSource soundSource;
    public AudioSource loopSource;

    private void Awake()
    {
        Instance = this;
    }

    public void PlaySound(AudioClip clip)
    {
        soundSource.PlayOneShot(clip);
    }

    public void StopLoopSound(string soundName)
    {
        loopSource.Stop();
    }
}
