/*
 * Maps STORYKEY values to the save-data key strings that mark story events as done, and can delete
 * every such entry at once. getKey indexes a fixed name list by the enum's integer value, and
 * keyInitialize runs each enum member through getKey.
 */
using System.Collections.Generic;

// Messageスクリプトのイベント実行済み判定フラグ用キー
internal static class StoryKeyHelper
{
    /// <summary>
    /// List order must match the STORYKEY values: 0 maps to the first string, and any value outside
    /// 0 to 17 throws IndexOutOfRangeException. The array is rebuilt on every call.
    /// </summary>
    public static string getKey(this STORYKEY key)
    {
        string[] KEYS = new string[] { "STORYKEY_OPENINGAFTER",
                                       "STORYKEY_FIRSTITAI",
                                       "STORYKEY_SECONDITAI",
                                       "STORYKEY_MAPCOMP",
                                       "STORYKEY_FIRSTKILLENEMY",
                                       "STORYKEY_FIRSTCOLDAREA",
                                       "STORYKEY_FIRSTHOTAREA",
                                       "STORYKEY_FIRSTISEKIAREA",
                                       "STORYKEY_FIRSTLOOKIBM",
                                       "STORYKEY_FIRSTNOPPODAMAGE",
                                       "STORYKEY_FIRSTLOOKBUGGY",
                                       "STORYKEY_FIRSTRELEASEWARP",
                                       "STORYKEY_ITAIGIVENOPPO",
                                       "STORYKEY_ITAIBACKSHIP",
                                       "STORYKEY_FIRSTGETBLUEJELLY",
                                       "STORYKEY_FIRSTGETREDJELLY",
                                       "STORYKEY_SECONDITAISELECT",
                                       "STORYKEY_MAPCOMPSELECT"};

        return KEYS[(int)key];
    }

    public static void keyInitialize()
    {
        foreach (string strKEY in System.Enum.GetNames(typeof(STORYKEY)))
        {
            // Each name is parsed back to its enum value so getKey can be reused; Save runs once
            // after all removals.
            SaveData.Remove(getKey((STORYKEY)System.Enum.Parse(typeof(STORYKEY), strKEY)));
        }
        SaveData.Save();
    }
}
