// Stand-in for the game client's screen, menus and popups (IActionListener, Command, MyVector,
// Menu, GameCanvas, Panel, ChatPopup, Npc): plain state that src/ sets and reads, and that the
// example shows. The game's UI is not rebuilt.
using System.Collections.Generic;

public interface IActionListener
{
    void perform(int idAction, object p);
}

public class Command
{
    public string caption;
    public IActionListener actionListener;
    public int idAction, x, y;
    public object p;

    public Command(string caption, IActionListener actionListener, int idAction, object p)
    {
        this.caption = caption;
        this.actionListener = actionListener;
        this.idAction = idAction;
        this.p = p;
    }

    public Command(string caption, IActionListener actionListener, int idAction) : this(caption, actionListener, idAction, null)
    {
    }

    public void performAction()
    {
        actionListener.perform(idAction, p);
    }
}

public class MyVector
{
    private List<object> items = new List<object>();

    public void addElement(object o)
    {
        items.Add(o);
    }

    public void removeElement(object o)
    {
        items.Remove(o);
    }

    public int size()
    {
        return items.Count;
    }

    public object elementAt(int i)
    {
        return items[i];
    }
}

public class Menu
{
    public bool showMenu;
    public MyVector menuItems;

    public void startAt(MyVector menuItems, int pos)
    {
        this.menuItems = menuItems;
        showMenu = true;
    }

    public void startAt(MyVector menuItems, int x, int y)
    {
        startAt(menuItems, 0);
    }
}

public class Panel
{
    public bool isShow;
    public string title;
    public int type, count, X, selected, cmy, xScroll, yScroll = 30, wScroll = 160, hScroll = 200, ITEM_HEIGHT = 20;

    public void show()
    {
        isShow = true;
    }
}

public class GameCanvas
{
    public static int w = 320, h = 240, gameTick;
    public static Panel panel = new Panel();
    public static Menu menu = new Menu();
    public static object currentDialog;

    public static void endDlg()
    {
        currentDialog = null;
    }
}

public class ChatPopup
{
    public static ChatPopup serverChatPopUp, scr;
    public static bool isHavePetNpc;
    public string says;
    public Npc c;
    public Command cmdMsg1, cmdMsg2;
    public int speed;

    public static void addBigMessage(string chat, int howLong, Npc c)
    {
        serverChatPopUp = new ChatPopup { says = chat, c = c };
    }
}

public class Npc
{
    public Npc(int a, int b, int c, int d, int e, int f)
    {
    }
}
