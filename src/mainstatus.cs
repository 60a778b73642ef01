/// <summary>
/// The character's status: bag slots open, knife level and what the bag may weigh.
/// </summary>
public class mainstatus
{
    public static int MAXInventory = 5;
    public static int MAXKnife = 1;
    public static int MAXWeight = 100;
}
