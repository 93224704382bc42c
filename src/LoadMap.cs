/// <summary>
/// State of the map travel part; the Function panel shows its auto-go-home flag.
/// </summary>
public class LoadMap
{
    public static bool GoHome;
}
