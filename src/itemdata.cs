/// <summary>
/// One item. Istock is the count in the bag and Sstock the count in the chest. cate 0 is materials
/// and products, which take bag slots and weight; other categories are the bag's other items.
/// </summary>
[System.Serializable]
public struct itemdata
{
    public int id;
    public string name;
    public string exp;
    public int weight;
    public int Istock;
    public int Sstock;
    public string gazou;
    public int cate;
}
