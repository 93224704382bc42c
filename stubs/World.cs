// Stand-in for the game client's world state (Char, Item, GameScr, TileMap): the characters, bag,
// map and top messages that src/ reads and sets. The example and the tests fill it in; top messages
// are shown as one line each.
using System;

public class Char
{
    private static Char me = new Char(), pet = new Char();
    public static ChatPopup chatPopup;
    public static bool isLockKey;
    public string cName;
    public int charID, petStatus;
    public long cPower, cTiemNang, cHP, cHPFull, cMP, cMPFull, cDamFull;
    public bool isNhapThe;
    public Char charFocus;
    public Item[] arrItemBag = new Item[0], arrItemBody = new Item[6];

    public static Char myCharz()
    {
        return me;
    }

    public static Char myPetz()
    {
        return pet;
    }
}

public class Item
{
    public ItemTemplate template = new ItemTemplate();
}

public class ItemTemplate
{
    public string name;
}

public class GameScr
{
    public static MyVector vCharInMap = new MyVector();
    public static InfoBox info1 = new InfoBox();

    public static Char findCharInMap(int charId)
    {
        for (int i = 0; i < vCharInMap.size(); i++)
        {
            Char c = (Char)vCharInMap.elementAt(i);
            if (c.charID == charId)
            {
                return c;
            }
        }
        return null;
    }
}

public class InfoBox
{
    public bool isUpdate;
    public InfoBoxItem info = new InfoBoxItem();

    public void addInfo(string s, int type)
    {
        Console.WriteLine("[info] " + s);
    }
}

public class InfoBoxItem
{
    public int time;
    public ChatPopup info = new ChatPopup();
}

public class TileMap
{
    public static int mapID, zoneID;
    public static string mapName;
    public static string[] mapNames;
}
