using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The terminal window, which keeps the goals cleared.
/// </summary>
public class tanmatu : MonoBehaviour
{
    public void setGoalClearedList(int no)
    {
        List<int> list = SaveData.GetList<int>(KeyHelper.getKey(KEY.goalclearedlist), new List<int>());
        if (!list.Contains(no))
        {
            list.Add(no);
            SaveData.SetList<int>(KeyHelper.getKey(KEY.goalclearedlist), list);
            SaveData.Save();
        }
    }
}
