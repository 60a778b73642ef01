// ゴール判定用の文字列
internal static class GoalKeyHelper
{
    /// <summary>
    /// The save key of a GOALKEY, in StoryKeyHelper's form: GOALKEY.killEnemyNum gives
    /// "GOALKEY_KILLENEMYNUM".
    /// </summary>
    public static string getKey(this GOALKEY key)
    {
        return "GOALKEY_" + key.ToString().ToUpper();
    }
}
