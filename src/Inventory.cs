using System.Collections.Generic;

/// <summary>
/// The bag. other holds its items that are not category 0, such as the stone.
/// </summary>
public class Inventory
{
    public static List<itemdata> other
    {
        get { return itemlist.item.FindAll(d => d.cate != 0 && d.Istock > 0); }
    }

    /// <summary>
    /// mode 1 takes the item out of the bag; mode 2 takes num[0] from its bag count. The list is
    /// saved.
    /// </summary>
    public static void itemupdate(itemdata data, int mode, int[] num)
    {
        for (int i = 0; i < itemlist.item.Count; i++)
        {
            if (itemlist.item[i].id == data.id)
            {
                itemdata d = itemlist.item[i];
                if (mode == 1)
                {
                    d.Istock = 0;
                }
                else if (mode == 2)
                {
                    d.Istock -= num[0];
                }
                itemlist.item[i] = d;
            }
        }
        SaveData.SetList<itemdata>(KeyHelper.getKey(KEY.itemlist), itemlist.item);
        SaveData.Save();
    }
}
