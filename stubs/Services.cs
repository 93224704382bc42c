// Stand-in for the game client's services (Service, Rms, Main, NinjaUtil). The game server is not
// rebuilt: each request is shown as one line, not carried out. Rms keeps ints by key in files in
// one folder, so a value survives a restart. Main.exit only marks the program as ended.
using System;
using System.Globalization;
using System.IO;

public class Service
{
    private static Service instance;

    public static Service gI()
    {
        if (instance == null)
        {
            instance = new Service();
        }
        return instance;
    }

    public void getItem(sbyte type, sbyte index)
    {
        Console.WriteLine("[server] getItem " + type + " " + index);
    }

    public void gotoPlayer(int charId)
    {
        Console.WriteLine("[server] gotoPlayer " + charId);
    }
}

public class Rms
{
    private const string Folder = "rms";

    public static int loadRMSInt(string key)
    {
        string file = Path.Combine(Folder, key);
        return File.Exists(file) ? int.Parse(File.ReadAllText(file)) : -1;
    }

    public static void saveRMSInt(string key, int value)
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(Path.Combine(Folder, key), value.ToString());
    }

    public static void clearAll()
    {
        if (Directory.Exists(Folder))
        {
            Directory.Delete(Folder, true);
        }
    }
}

public class Main
{
    public static bool exited;

    public static void exit()
    {
        exited = true;
        Console.WriteLine("[exit]");
    }
}

public class NinjaUtil
{
    public static string getMoneys(long m)
    {
        return m.ToString("#,0", CultureInfo.InvariantCulture);
    }
}
