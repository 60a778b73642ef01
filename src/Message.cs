using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message window. eventwait holds the story's next step while a message is shown.
/// </summary>
public class Message : MonoBehaviour
{
    public static bool eventwait;
    public static STORYKEY skey;

    public GameObject window;
    public Text nameText;
    public Text messageText;

    private string[] messages;
    private int index;

    /// <summary>
    /// Opens the window with the speaker's name (it may be empty) and the first message.
    /// </summary>
    public void setMessage(string[] messages, string name)
    {
        this.messages = messages;
        index = 0;
        window.SetActive(true);
        nameText.text = name;
        messageText.text = messages[0];
    }

    /// <summary>
    /// A tap on the window: the next message, or after the last the window closes.
    /// </summary>
    public void next()
    {
        if (messages == null)
        {
            return;
        }
        index++;
        if (index < messages.Length)
        {
            messageText.text = messages[index];
        }
        else
        {
            messages = null;
            window.SetActive(false);
            eventwait = false;
        }
    }
}
