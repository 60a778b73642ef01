using UnityEngine;

/// <summary>
/// The game's settings and timers: the language (0 Japanese, 1 English) and the woo blood, which
/// lasts woobloodtime seconds.
/// </summary>
public class SystemScript : MonoBehaviour
{
    public static int language;
    public static bool woobloodflag;
    public static float woobloodtime;

    void Awake()
    {
        language = SaveData.GetInt(KeyHelper.getKey(KEY.setLanguage), 0);
    }

    void Update()
    {
        if (woobloodflag)
        {
            woobloodtime -= Time.deltaTime;
            if (woobloodtime <= 0)
            {
                woobloodflag = false;
                GameObject.Find("character").GetComponent<move>().wooEf.SetActive(false);
            }
        }
    }
}
