using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The chest screen: bag slots with the bag's materials and products, chest slots with what the
/// chest holds.
/// </summary>
public class souko : MonoBehaviour
{
    public bagbtn[] bags;
    public chestbtn[] chests;
    public GameObject storeWindow;
    public Text detailName;
    public Text detailExp;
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
        foreach (chestbtn btn in chests)
        {
            btn.reset();
        }
        foreach (itemdata d in itemlist.item)
        {
            if (d.cate == 0 && d.Istock > 0 && b < bags.Length)
            {
                bags[b++].btnset(d);
            }
            if (d.Sstock > 0 && c < chests.Length)
            {
                chests[c++].btnset(d);
            }
        }
    }

    /// <summary>
    /// mode 1 shows the chest's count, mode 2 the bag's.
    /// </summary>
    public void detail(itemdata d, int mode)
    {
        detailName.text = d.name;
        detailExp.text = d.exp;
        detailNum.text = (mode == 1 ? d.Sstock : d.Istock).ToString();
    }
}
