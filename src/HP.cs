using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character's HP, shown on the HUD. At 0 the game-over window opens.
/// </summary>
public class HP : MonoBehaviour
{
    public static int MAXHP = 100;
    public static int hp = MAXHP;

    public Text hpText;
    public GameObject gameOverCanvas;

    void Update()
    {
        hpText.text = hp.ToString();
        if (hp <= 0)
        {
            gameOverCanvas.SetActive(true);
        }
    }

    public static void DM(int n)
    {
        hp -= n;
        if (hp < 0)
        {
            hp = 0;
        }
    }
}
