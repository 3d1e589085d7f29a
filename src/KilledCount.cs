/// <summary>
/// Holds one static integer, shared without any instance of the class.
/// </summary>
public class KilledCount
{
    public static int KilledPeople;
}
