using UnityEngine;

/// <summary>
/// The weapon buttons. stone is true while the stone is the chosen weapon.
/// </summary>
public class weaponbtn : MonoBehaviour
{
    public static bool stone;

    /// <summary>
    /// Chooses the knife (weapon 2) and saves the choice.
    /// </summary>
    public void weapon2()
    {
        stone = false;
        SaveData.SetInt(KeyHelper.getKey(KEY.initWepon), 2);
        SaveData.Save();
    }
}
