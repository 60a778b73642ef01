using UnityEngine;

/// <summary>
/// Tells a story once: shows its messages and saves it as read.
/// </summary>
public class SetStory : MonoBehaviour
{
    public void setMainStory(STORYKEY key, string[] messages)
    {
        GetComponent<Message>().setMessage(messages, "");
        SaveData.SetBool(key.getKey(), true);
        SaveData.Save();
    }
}
