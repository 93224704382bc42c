/// <summary>
/// One row of the mod's panels: its name, the status line under it, whether it shows as on, and
/// the code that SelectMenu receives when the row is chosen.
/// </summary>
public class Mod
{
    public string Name;
    public string STT;
    public bool Check;
    public int Code;
    public Mod(string name, string stt, bool check, int code)
    {
        Name = name;
        STT = stt;
        Check = check;
        Code = code;
    }
    /// <summary>
    /// Sets up the game's panel to show count rows of this type under the title, with the
    /// selection and scroll reset. The caller shows the panel.
    /// </summary>
    public static void Menu(string title, int count, int type)
    {
        GameCanvas.panel.title = title;
        GameCanvas.panel.count = count;
        GameCanvas.panel.type = type;
        GameCanvas.panel.selected = 0;
        GameCanvas.panel.cmy = 0;
    }
}
