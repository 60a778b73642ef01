// セーブキー用の文字列
internal static class KeyHelper
{
    /// <summary>
    /// The save key of a KEY, in StoryKeyHelper's form: KEY.itemlist gives "KEY_ITEMLIST".
    /// </summary>
    public static string getKey(this KEY key)
    {
        return "KEY_" + key.ToString().ToUpper();
    }
}
