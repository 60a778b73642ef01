/// <summary>
/// One item as the drone popup shows it; stock is the chest's count.
/// </summary>
public struct itemdronedata
{
    public int id;
    public string name;
    public string gazou;
    public int stock;
}
