using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character's battery, shown on the HUD. emptyFlag is raised at 0.
/// </summary>
public class battery : MonoBehaviour
{
    public static int level = 100;
    public static bool emptyFlag;

    public Text batteryText;

    void Update()
    {
        batteryText.text = level.ToString();
    }

    public static void BatteryDM(int n)
    {
        level -= n;
        if (level <= 0)
        {
            level = 0;
            emptyFlag = true;
        }
    }
}
