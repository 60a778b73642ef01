using UnityEngine;

/// <summary>
/// Plays the sound effects through the AudioSource beside it, on the object SE.
/// </summary>
public class setSE : MonoBehaviour
{
    public static bool noppoflag = true;

    public AudioClip[] se;
    public AudioClip[] enemySE;

    public static void SE(int i)
    {
        GameObject obj = GameObject.Find("SE");
        obj.GetComponent<AudioSource>().PlayOneShot(obj.GetComponent<setSE>().se[i]);
    }

    public static void EnemySE(int i)
    {
        GameObject obj = GameObject.Find("SE");
        obj.GetComponent<AudioSource>().PlayOneShot(obj.GetComponent<setSE>().enemySE[i]);
    }
}
