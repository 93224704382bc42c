/// <summary>
/// Paths of the files the mod reads and writes, relative to the game's folder, and the link the
/// subscribe action opens (a placeholder address).
/// </summary>
public class Link
{
    public static string Logo = "Logo.png";
    public static string Sub = "Sub.txt";
    public static string Info = "Info.txt";
    public static string Teleport = "Teleport.txt";
    public static string TeleportAuto = "TeleportAuto.txt";
    public static string Subscribe = "https://example.com/subscribe";
}
