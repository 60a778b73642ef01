using UnityEngine;

/// <summary>
/// Plays the music through the AudioSource beside it, on the object MainSoundScript.
/// </summary>
public class MainSoundScript : MonoBehaviour
{
    public AudioClip[] music;

    public static void setMusic(int i)
    {
        GameObject obj = GameObject.Find("MainSoundScript");
        AudioSource source = obj.GetComponent<AudioSource>();
        source.clip = obj.GetComponent<MainSoundScript>().music[i];
        source.loop = true;
        source.Play();
    }
}
