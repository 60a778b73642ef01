/*
 * When the drone popup starts, every slot is reset and then filled from itemlist.item in list
 * order. Category-0 items with a bag count go into bag slots, and any item with a chest count goes
 * into a drone slot as itemdronedata.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The drone popup in the field: bag slots with the bag's items, drone slots with the chest's.
/// </summary>
public class itemdrone : MonoBehaviour
{
    public bagbtn[] bags;
    public dronebtn[] drones;
    public Text detailName;
    public Text detailNum;
    [System.NonSerialized]
    public int selectIndex;

    void Start()
    {
        int b = 0;
        int c = 0;
        foreach (bagbtn btn in bags)
        {
            btn.reset();
        }
        foreach (dronebtn btn in drones)
        {
            btn.reset();
        }
        foreach (itemdata d in itemlist.item)
        {
            // Items beyond the slot count are skipped, so with eight bag slots a ninth qualifying
            // item is shown nowhere.
            if (d.cate == 0 && d.Istock > 0 && b < bags.Length)
            {
                bags[b++].btnset(d);
            }
            if (d.Sstock > 0 && c < drones.Length)
            {
                drones[c++].btnset(new itemdronedata { id = d.id, name = d.name, gazou = d.gazou, stock = d.Sstock });
            }
        }
    }

    public void detailDrone(itemdronedata d)
    {
        detailName.text = d.name;
        detailNum.text = d.stock.ToString();
    }

    public void detailBag(itemdata d)
    {
        detailName.text = d.name;
        detailNum.text = d.Istock.ToString();
    }
}
