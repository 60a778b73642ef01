using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game-over window.
/// </summary>
public class gameoverbtn : MonoBehaviour
{
    /// <summary>
    /// Declines to continue: the window closes, HP is full again and the saved scene loads.
    /// </summary>
    public void no()
    {
        gameObject.SetActive(false);
        HP.hp = HP.MAXHP;
        string str = SaveData.GetString(KeyHelper.getKey(KEY.initScene), "main2");
        SceneManager.LoadScene(str);
    }
}
