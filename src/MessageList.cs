/*
 * Returns one story's lines, chosen by SystemScript.language. Story 10 gives two lines, in
 * Japanese for language 0 and in English for any other value; every other number gives null.
 */
using UnityEngine;

/// <summary>
/// The stories' lines in each language.
/// </summary>
public class MessageList : MonoBehaviour
{
    public string[] getMessageList(int no)
    {
        if (no == 10) //敵を初めて倒した
        {
            if (SystemScript.language == 0)
            {
                return new string[] { "敵を倒した！", "倒した敵は素材を落とすことがある。拾って加工に使おう。" };
            }
            return new string[] { "You defeated an enemy!", "Defeated enemies may drop materials. Pick them up to craft." };
        }
        return null;
    }
}
