/*
 * Tutorialshow shows panel no and appends no to the list saved under KEY.tutorialVisible, which
 * checkVisible reads back. Showing the same panel again adds a duplicate entry.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tutorial panels; each is recorded once shown.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public GameObject[] panels;

    public bool checkVisible(int no)
    {
        return SaveData.GetList<int>(KeyHelper.getKey(KEY.tutorialVisible), new List<int>()).Contains(no);
    }

    public void Tutorialshow(int no)
    {
        panels[no].SetActive(true);
        List<int> list = SaveData.GetList<int>(KeyHelper.getKey(KEY.tutorialVisible), new List<int>());
        list.Add(no);
        SaveData.SetList<int>(KeyHelper.getKey(KEY.tutorialVisible), list);
        SaveData.Save();
    }
}
