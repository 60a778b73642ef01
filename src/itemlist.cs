/*
 * Holds every item in a static list, loaded once when the class is first used: the list saved
 * under KEY.itemlist, or the six-entry default table in a new game.
 */
using System.Collections.Generic;

/// <summary>
/// Every item with its counts: the saved list, or the item table in a new game.
/// </summary>
public class itemlist
{
    public static List<itemdata> item = load();

    public static List<itemdata> load()
    {
        // In the default table the bag counts are 10 for id 1, 3 for id 3 and 5 for id 17. The
        // chest counts are 5, 10 and 2 for ids 1, 3 and 5. The ids jump from 5 to 17.
        return SaveData.GetList<itemdata>(KeyHelper.getKey(KEY.itemlist), new List<itemdata> {
            new itemdata { id = 1, name = "鉄鉱石", exp = "鉄を含む石。加工すると鉄板になる。", weight = 2, Istock = 10, Sstock = 5, gazou = "item/tekkouseki", cate = 0 },
            new itemdata { id = 2, name = "鉄板", exp = "鉄鉱石から作った板。", weight = 3, Istock = 0, Sstock = 0, gazou = "item/teppan", cate = 0 },
            new itemdata { id = 3, name = "銅鉱石", exp = "銅を含む石。加工すると銅線になる。", weight = 2, Istock = 3, Sstock = 10, gazou = "item/doukouseki", cate = 0 },
            new itemdata { id = 4, name = "銅線", exp = "銅鉱石から作った線。", weight = 1, Istock = 0, Sstock = 0, gazou = "item/dousen", cate = 0 },
            new itemdata { id = 5, name = "ゼリー", exp = "敵が落とす柔らかい素材。", weight = 1, Istock = 0, Sstock = 2, gazou = "item/jelly", cate = 0 },
            new itemdata { id = 17, name = "石", exp = "投げて敵に当てる。", weight = 1, Istock = 5, Sstock = 0, gazou = "item/ishi", cate = 1 },
        });
    }
}
