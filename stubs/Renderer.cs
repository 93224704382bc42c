// Stand-in for the game client's renderer (mFont, mGraphics, Image): nothing reaches a screen.
// mGraphics keeps what a frame drew, in order, one line an item, so the example can print a frame
// and a test can read it.
using System.Collections.Generic;
using UnityEngine;

public class mFont
{
    public const int LEFT = 0, RIGHT = 1, CENTER = 2;
    public static mFont tahoma_7_white = new mFont("tahoma_7_white"), tahoma_7_yellow = new mFont("tahoma_7_yellow"),
        tahoma_7_green = new mFont("tahoma_7_green"), tahoma_7_red = new mFont("tahoma_7_red"),
        tahoma_7_blue = new mFont("tahoma_7_blue"), tahoma_7_blue1 = new mFont("tahoma_7_blue1"),
        tahoma_7_grey = new mFont("tahoma_7_grey"), tahoma_7b_white = new mFont("tahoma_7b_white"),
        tahoma_7b_dark = new mFont("tahoma_7b_dark"), tahoma_7b_red = new mFont("tahoma_7b_red"),
        tahoma_7b_green = new mFont("tahoma_7b_green");
    public string name;

    public mFont(string name)
    {
        this.name = name;
    }

    public void drawString(mGraphics g, string st, int x, int y, int align)
    {
        g.drawn.Add(name + " " + x + "," + y + " " + align + ": " + st);
    }

    public void drawString(mGraphics g, string st, int x, int y, int align, mFont shadow)
    {
        drawString(g, st, x, y, align);
    }
}

public class mGraphics
{
    public List<string> drawn = new List<string>();
    private int color;

    public void setColor(int rgb)
    {
        color = rgb;
    }

    public void setColor(Color c)
    {
        setColor((int)(c.r * 255) << 16 | (int)(c.g * 255) << 8 | (int)(c.b * 255));
    }

    public void fillRect(int x, int y, int w, int h)
    {
        drawn.Add("fill #" + color.ToString("X6") + " " + x + "," + y + " " + w + "x" + h);
    }

    public void drawImage(Image image, int x, int y, int anchor)
    {
        drawn.Add("image " + x + "," + y + " " + anchor);
    }
}

public class Image
{
    public byte[] data;

    public static Image createImage(byte[] data)
    {
        return new Image { data = data };
    }
}
