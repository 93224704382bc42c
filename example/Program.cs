// Console example: plays the game client's part. It sets up a scene, loads the saved lists, then
// reads one command a line from standard input and calls the mod as the game would (see README).
using System;
using System.IO;
using System.Linq;
using System.Threading;

// Relative paths, the list files and Rms's "rms" folder, then resolve next to the executable
// wherever it is started from.
Directory.SetCurrentDirectory(AppContext.BaseDirectory);
// Items are built with only a template name, since the mod tells costumes apart by name.
Item item(string name) => new Item { template = new ItemTemplate { name = name } };
// myCharz and myPetz return the same static instances on each call, so these settings are what the
// mod reads.
Char me = Char.myCharz(), pet = Char.myPetz();
me.charID = 1001; me.cName = "Minh"; me.cPower = 1500000; me.cTiemNang = 250000; me.cDamFull = 1200;
me.cHP = 750; me.cHPFull = 1000; me.cMP = 400; me.cMPFull = 500;
pet.cName = Text.Pet + " Minh"; pet.petStatus = 1; pet.cPower = 800000; pet.cTiemNang = 90000; pet.cDamFull = 600;
pet.cHP = 300; pet.cHPFull = 600; pet.cMP = 200; pet.cMPFull = 200;
// Baselines for the overlay's gain: 1,500,000 − 1,200,000 shows as "+300,000".
InfoMod.Me = 1200000; InfoMod.Pet = 700000;
// Bag index 1 holds the Yardrat costume; the last slot is empty.
me.arrItemBag = new[] { item("Đậu thần"), item("Cải trang " + Text.Yardrat), null };
Item yardrat = me.arrItemBag[1], other = item("Cải trang Hải tặc");
// Slot 5 is the worn costume, which decides the requests sent around a jump.
me.arrItemBody[5] = other;
TileMap.mapNames = typeof(Planets).GetFields().Select(f => (string)f.GetValue(null)).ToArray();
// Both mapID and mapName point at KameHouse, so the overlay's map line names it twice.
TileMap.mapID = Array.IndexOf(TileMap.mapNames, Planets.KameHouse); TileMap.mapName = Planets.KameHouse; TileMap.zoneID = 3;
GameScr.vCharInMap.addElement(new Char { charID = 2002, cName = "Lan" });
GameScr.vCharInMap.addElement(new Char { charID = 3003, cName = "Quái Vật Xanh", cHP = 5000000 });
InstantTransmission.gI().Load();

string line;
// Ends at end of input, on "quit", or once an action (such as code 4 or 6) has called Main.exit.
while ((line = Console.ReadLine()) != null && line != "quit" && !Main.exited)
{
    Console.WriteLine("> " + line);
    string[] a = line.Split(' ');
    // Everything after the first space, for chat text and names; empty without a space.
    string rest = line.Contains(' ') ? line.Substring(line.IndexOf(' ') + 1) : "";
    // Second word as an int, or 0 when missing or not a number, so "do" alone runs code 0.
    int n = a.Length > 1 && int.TryParse(a[1], out int v) ? v : 0;
    var panel = GameCanvas.panel;
    switch (a[0])
    {
        case "paint":
            var g = new mGraphics();
            // Advances the tick that drives the blink of a boss sighted on this map.
            GameCanvas.gameTick++;
            InfoMod.Paint(g);
            if (panel.isShow) InstantTransmission.gI().Paint(panel.type == 15 ? Text.Teleport : Text.Function, g);
            g.drawn.ForEach(s => Console.WriteLine("  " + s));
            var pop = ChatPopup.serverChatPopUp;
            if (pop != null) Console.WriteLine("  popup: " + pop.says);
            foreach (var b in new[] { pop?.cmdMsg1, pop?.cmdMsg2 }.Where(b => b != null)) Console.WriteLine($"  button: {b.caption} ({b.x}, {b.y})");
            for (int i = 0; GameCanvas.menu.showMenu && i < GameCanvas.menu.menuItems.size(); i++)
                Console.WriteLine($"  menu {i}: {((Command)GameCanvas.menu.menuItems.elementAt(i)).caption}");
            break;
        case "chat": InfoMod.NotificationBoss(rest); break;
        case "notify": InfoMod.notification = !InfoMod.notification; break;
        case "do": InfoMod.gI().perform(n, null); break;
        case "key": InstantTransmission.gI().MenuButton(); break;
        case "panel": InstantTransmission.gI().OpenMenu(); break;
        case "pick":
            // Hidden before the action, so a command that opens a new menu keeps it shown.
            GameCanvas.menu.showMenu = false;
            ((Command)GameCanvas.menu.menuItems.elementAt(n)).performAction();
            break;
        case "row":
            panel.selected = n;
            // The row index picks from the list the open panel shows: Menu() for type 15,
            // MenuMod() otherwise.
            InstantTransmission.gI().SelectMenu((panel.type == 15 ? InstantTransmission.gI().Menu() : InstantTransmission.gI().MenuMod())[n].Code);
            break;
        // 1 presses the first button; any other number presses the second.
        case "button": (n == 1 ? ChatPopup.serverChatPopUp.cmdMsg1 : ChatPopup.serverChatPopUp.cmdMsg2).performAction(); break;
        // No ID clears the focus; an ID not on the map also gives null.
        case "focus": me.charFocus = a.Length > 1 ? GameScr.findCharInMap(n) : null; break;
        // "char 4004 Hoa Mai" adds ID 4004 named "Hoa Mai": the ID and its space are cut from
        // rest.
        case "char": GameScr.vCharInMap.addElement(new Char { charID = n, cName = rest.Substring(a[1].Length + 1) }); break;
        case "leave": GameScr.vCharInMap.removeElement(GameScr.findCharInMap(n)); break;
        case "map":
            // "map 5 West City 2" sets map 5, zone 2 (the last word) and the name "West City" (the
            // words between).
            TileMap.mapID = n; TileMap.zoneID = int.Parse(a[^1]);
            TileMap.mapName = string.Join(" ", a[2..^1]);
            break;
        // Any word other than yardrat or other empties the slot.
        case "wear": me.arrItemBody[5] = a[1] == "yardrat" ? yardrat : a[1] == "other" ? other : null; break;
        // Lets a running follow act between commands.
        case "wait": Thread.Sleep(n * 1000); break;
        default: Console.WriteLine("unknown command"); break;
    }
}
// Ends the process at once, without waiting for other running threads.
Environment.Exit(0);
