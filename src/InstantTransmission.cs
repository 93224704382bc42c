/*
 * Keeps two saved lists of players (a manual list and an auto-follow list), each entry a name and
 * character ID, and teleports the local character to them by wearing a costume whose name contains
 * Text.Yardrat. The panel and popup menus built here create Commands that come back into perform
 * by action ID, and panel rows come back through SelectMenu by row ID. Both lists are static, are
 * filled by Load from one text file each, and are rewritten in full by Save or SaveAuto after
 * every change. Auto modes run on a background thread that loops while autoTeleport is true and
 * the thread is still the one stored in follow, sleeping timeTeleport seconds between passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

public class InstantTransmission : IActionListener
{
    /// <summary>
    /// Single shared instance handed out by gI. Every Command and panel callback in this class
    /// targets it.
    /// </summary>
    private static InstantTransmission teleport;
    /// <summary>
    /// Interval in seconds for both follow loops; each Thread.Sleep multiplies it by 1000, so the
    /// default 11 waits 11000 ms.
    /// </summary>
    public static int timeTeleport = 11;
    /// <summary>
    /// Shared on/off flag for both follow loops, so clearing it stops whichever loop is running. It
    /// also drives the status text and the green highlight of both auto rows in MenuMod.
    /// </summary>
    public static bool autoTeleport = false;
    /// <summary>
    /// The latest follow thread; an older one stops at its next wake-up.
    /// </summary>
    private static Thread follow;
    /// <summary>
    /// One entry of the manual list: a display name and the character ID passed to Teleport.
    /// </summary>
    public struct InstantTransmissionList
    {
        public string Name;
        public int ID;
        public InstantTransmissionList(string name, int id)
        {
            Name = name;
            ID = id;
        }
        /// <summary>
        /// Static, so every instance and every thread sees the same list; Load, Add and the delete
        /// actions all mutate it in place.
        /// </summary>
        public static List<InstantTransmissionList> List = new List<InstantTransmissionList>();
    }
    /// <summary>
    /// Same shape as the manual entry but kept in a separate list and file; InstantTransmissionAuto
    /// cycles through these IDs.
    /// </summary>
    public struct InstantTransmissionListAuto
    {
        public string Name;
        public int ID;
        public InstantTransmissionListAuto(string name, int id)
        {
            Name = name;
            ID = id;
        }
        public static List<InstantTransmissionListAuto> List = new List<InstantTransmissionListAuto>();
    }
    /// <summary>
    /// Lazily creates the instance on first call, with no locking.
    /// </summary>
    public static InstantTransmission gI()
    {
        if (teleport == null)
        {
            teleport = new InstantTransmission();
        }
        return teleport;
    }
    /// <summary>
    /// Each if is tested independently, so exactly one branch runs per idAction. For 5 the object p
    /// is a character ID, for 10 and 12 it is a list index, and the other actions ignore it.
    /// </summary>
    public void perform(int idAction, object p)
    {
        if (idAction == 1) { Add(); }
        if (idAction == 2) { ListTeleport(); }
        if (idAction == 3) { AutoTeleportList(); }
        if (idAction == 4) { MenuAutoTeleport(); }
        // p is the ID that ListTeleport stored in the Command, not a list position.
        if (idAction == 5) { Teleport((int)p); }
        if (idAction == 6) { AutoTeleport(); }
        // Clearing the flag ends whichever follow thread is running, but only when it next wakes
        // from its sleep.
        if (idAction == 7)
        {
            autoTeleport = false;
            GameScr.info1.addInfo(InfoText.Cancel, 0);
        }
        // Builds a delete menu for the manual list: one entry per name, each carrying its list
        // index i for action 10, plus a delete-all entry for action 11.
        if (idAction == 8)
        {
            if (InstantTransmissionList.List.Any())
            {
                MyVector myVector = new MyVector();
                for (int i = 0; i < InstantTransmissionList.List.Count; i++)
                {
                    myVector.addElement(new Command(InstantTransmissionList.List[i].Name, this, 10, i));
                }
                myVector.addElement(new Command(Text.DeleteAll, this, 11, 0));
                GameCanvas.menu.startAt(myVector, -1);
            }
            else
            {
                InfoMod.Info(null, InfoText.emptyList, Text.Close, null, InfoMod.gI(), 1, 0, 1, 1);
            }
        }
        if (idAction == 9)
        {
            if (InstantTransmissionListAuto.List.Any())
            {
                MyVector myVector = new MyVector();
                for (int i = 0; i < InstantTransmissionListAuto.List.Count; i++)
                {
                    myVector.addElement(new Command(InstantTransmissionListAuto.List[i].Name, this, 12, i));
                }
                myVector.addElement(new Command(Text.DeleteAll, this, 13, 0));
                GameCanvas.menu.startAt(myVector, -1);
            }
            else
            {
                InfoMod.Info(null, InfoText.emptyList, Text.Close, null, InfoMod.gI(), 1, 0, 1, 1);
            }
        }
        // Removes by the index captured when the menu was built, then rewrites the file so the
        // deletion persists.
        if (idAction == 10)
        {
            GameScr.info1.addInfo(InfoText.Delete + InfoText.Enter + InstantTransmissionList.List[(int)p].Name, 0);
            InstantTransmissionList.List.RemoveAt((int)p);
            Save();
        }
        if (idAction == 11)
        {
            InstantTransmissionList.List.Clear();
            Save();
            InfoMod.Info(null, InfoText.DeleteListTeleport, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
        }
        if (idAction == 12)
        {
            GameScr.info1.addInfo(InfoText.Delete + InfoText.Enter + InstantTransmissionListAuto.List[(int)p].Name, 0);
            InstantTransmissionListAuto.List.RemoveAt((int)p);
            SaveAuto();
        }
        if (idAction == 13)
        {
            InstantTransmissionListAuto.List.Clear();
            SaveAuto();
            InfoMod.Info(null, InfoText.DeleteListTeleportAuto, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
        }
    }
    /// <summary>
    /// Replaces each in-memory list with its file's contents. A file that does not exist leaves
    /// that list untouched rather than emptying it.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Link.Teleport))
        {
            InstantTransmissionList.List.Clear();
            foreach (string line in File.ReadAllLines(Link.Teleport))
            {
                // Each line is "name<separator>ID". The separator must match what Save and
                // SaveAuto write (InfoText.Separator). A line without it, or with a non-numeric ID,
                // throws here after the list has already been cleared, leaving it partly loaded. A
                // name containing the separator also breaks parsing.
                string[] parts = line.Split(InfoText.SeparatorChar);
                InstantTransmissionList.List.Add(new InstantTransmissionList(parts[0], int.Parse(parts[1])));
            }
        }
        if (File.Exists(Link.TeleportAuto))
        {
            InstantTransmissionListAuto.List.Clear();
            foreach (string line in File.ReadAllLines(Link.TeleportAuto))
            {
                string[] parts = line.Split(InfoText.SeparatorChar);
                InstantTransmissionListAuto.List.Add(new InstantTransmissionListAuto(parts[0], int.Parse(parts[1])));
            }
        }
    }
    /// <summary>
    /// Writes one "name + separator + ID" line per manual entry, overwriting the whole file, in the
    /// format Load parses back.
    /// </summary>
    private void Save()
    {
        var lines = new List<string>();
        foreach (InstantTransmissionList item in InstantTransmissionList.List)
        {
            lines.Add(item.Name + InfoText.Separator + item.ID.ToString());
        }
        // Makes sure the auto file exists, as an empty file when it is first created; an existing
        // auto file is not touched here.
        if (!File.Exists(Link.TeleportAuto))
        {
            File.WriteAllText(Link.TeleportAuto, string.Empty);
        }
        File.WriteAllLines(Link.Teleport, lines.ToArray());
    }
    private void SaveAuto()
    {
        var lines = new List<string>();
        foreach (InstantTransmissionListAuto item in InstantTransmissionListAuto.List)
        {
            lines.Add(item.Name + InfoText.Separator + item.ID.ToString());
        }
        File.WriteAllLines(Link.TeleportAuto, lines.ToArray());
    }
    /// <summary>
    /// Returns the bag index of the first item whose template name contains Text.Yardrat, or -1 if
    /// none matches.
    /// </summary>
    private sbyte Yardrat()
    {
        // The index is an sbyte because it is returned as the slot argument to getItem. A null bag
        // entry throws here, and Teleport's catch turns that into a message.
        for (sbyte i = 0; i < Char.myCharz().arrItemBag.Length; i++)
        {
            if (Char.myCharz().arrItemBag[i].template.name.Contains(Text.Yardrat))
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Picks one of three request sequences according to what body slot 5 holds. The last else-if
    /// is the exact negation of the one before it, so it covers every remaining non-null case.
    /// </summary>
    public void Teleport(int CharID)
    {
        try
        {
            // Nothing is worn: the Yardrat item is requested from the bag, the move is sent, and
            // then getItem(5, 5) is sent.
            if (Char.myCharz().arrItemBody[5] == null)
            {
                Service.gI().getItem(4, Yardrat());
                Service.gI().gotoPlayer(CharID);
                Service.gI().getItem(5, 5);
            }
            else if (Char.myCharz().arrItemBody[5].template.name.Contains(Text.Yardrat))
            {
                Service.gI().gotoPlayer(CharID);
            }
            else if (!Char.myCharz().arrItemBody[5].template.name.Contains(Text.Yardrat))
            {
                // The worn costume takes the Yardrat's bag slot, so that slot puts it back on.
                sbyte slot = Yardrat();
                Service.gI().getItem(4, slot);
                Service.gI().gotoPlayer(CharID);
                Service.gI().getItem(4, slot);
            }
        }
        catch
        {
            // Any exception raised while reading the slots or the bag, including no costume data,
            // ends up here and only shows the checkYardrat notice.
            InfoMod.Info(null, InfoText.checkYardrat, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
        }
    }
    /// <summary>
    /// Follow loop for a single player, run on the thread stored in follow.
    /// </summary>
    private void TeleportAuto()
    {
        // The target is read once when the thread starts, so changing focus afterwards does not
        // change whom this loop follows.
        var CharID = Char.myCharz().charFocus.charID;
        // A newer thread assigned to follow makes this comparison fail, so at most one loop keeps
        // working even if several are started.
        while (autoTeleport && follow == Thread.CurrentThread)
        {
            if (GameScr.findCharInMap(CharID) == null)
            {
                Teleport(CharID);
            }
            // The loop sleeps even after a successful teleport; stopping therefore takes effect up
            // to timeTeleport seconds late.
            Thread.Sleep(timeTeleport * 1000);
        }
    }
    /// <summary>
    /// Cycles through the auto list, teleporting to each listed player who is not on the current
    /// map.
    /// </summary>
    private void InstantTransmissionAuto()
    {
        while (autoTeleport && follow == Thread.CurrentThread)
        {
            for (int i = 0; i < InstantTransmissionListAuto.List.Count; i++)
            {
                // Skips the local character's own ID and anyone already present. The count is
                // re-read on every pass, so entries added or removed while running take effect on
                // the next check.
                if (InstantTransmissionListAuto.List[i].ID != Char.myCharz().charID && GameScr.findCharInMap(InstantTransmissionListAuto.List[i].ID) == null)
                {
                    Teleport(InstantTransmissionListAuto.List[i].ID);
                    // Each teleport adds its own wait. With three absent players and timeTeleport
                    // 11, one round lasts 3 × 11 + 11 = 44 seconds.
                    Thread.Sleep(timeTeleport * 1000);
                }
            }
            Thread.Sleep(timeTeleport * 1000);
        }
    }
    /// <summary>
    /// Adds the focused player unless their ID is already in the manual list, in which case it
    /// shows the stored name in quotes and returns without saving. It needs charFocus to be
    /// non-null; MenuButton offers this action only when it is.
    /// </summary>
    public void Add()
    {
        foreach (InstantTransmissionList item in InstantTransmissionList.List)
        {
            if (item.ID == Char.myCharz().charFocus.charID)
            {
                InfoMod.Info(null, InfoText.Quote + item.Name + InfoText.Quote + InfoText.Space + InfoText.checkList, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
                return;
            }
        }
        InstantTransmissionList.List.Add(new InstantTransmissionList(Char.myCharz().charFocus.cName, Char.myCharz().charFocus.charID));
        Save();
        GameScr.info1.addInfo(InfoText.Add + InfoText.Enter + Char.myCharz().charFocus.cName, 0);
    }
    /// <summary>
    /// Lets the user choose which list to prune, sending action 8 for the manual list and 9 for the
    /// auto list.
    /// </summary>
    private void Delete()
    {
        var menu = new MyVector();
        menu.addElement(new Command(Text.ListTeleport, this, 8, 0));
        menu.addElement(new Command(Text.ListTeleportAuto, this, 9, 0));
        // Opens the popup at the bottom edge of the selected row. For example, with selected 2,
        // ITEM_HEIGHT 24, cmy 0 and yScroll 50, y is 3 × 24 + 50 = 122.
        GameCanvas.menu.startAt(menu, GameCanvas.panel.X, ((GameCanvas.panel.selected + 1) * GameCanvas.panel.ITEM_HEIGHT) - GameCanvas.panel.cmy + GameCanvas.panel.yScroll);
    }
    /// <summary>
    /// Empties both lists and rewrites both files, so the next Load also sees them empty.
    /// </summary>
    private void DeleteALL()
    {
        InstantTransmissionList.List.Clear();
        InstantTransmissionListAuto.List.Clear();
        Save();
        SaveAuto();
        InfoMod.Info(null, InfoText.DeleteAllList, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
    }
    /// <summary>
    /// Shows the manual list as teleport commands. The list's only emptiness check runs before
    /// filtering, so if every entry is the local character, an empty menu is opened.
    /// </summary>
    public void ListTeleport()
    {
        if (InstantTransmissionList.List.Any())
        {
            var menu = new MyVector();
            for (int i = 0; i < InstantTransmissionList.List.Count; i++)
            {
                if (InstantTransmissionList.List[i].ID != Char.myCharz().charID)
                    menu.addElement(new Command(InstantTransmissionList.List[i].Name, this, 5, InstantTransmissionList.List[i].ID));
            }
            GameCanvas.menu.startAt(menu, -1);
        }
        else
        {
            InfoMod.Info(null, InfoText.emptyList, Text.Close, null, InfoMod.gI(), 1, 0, 1, 1);
        }
    }
    /// <summary>
    /// Acts as a toggle. When a loop is running it stops it; otherwise it starts the auto-list
    /// loop, provided a costume is worn and either that costume or some bag item is a Yardrat.
    /// </summary>
    public void AutoTeleportList()
    {
        if (InstantTransmissionListAuto.List.Any())
        {
            try
            {
                // The flag is shared, so this also stops a single-player follow started by
                // AutoTeleport.
                if (autoTeleport)
                {
                    autoTeleport = false;
                    GameScr.info1.addInfo(InfoText.Cancel, 0);
                }
                else
                {
                    // The worn-slot check does not depend on i, so the first pass either warns or
                    // starts the loop when the worn item matches. A bag with no Yardrat item and a
                    // non-Yardrat costume lets the loop finish silently without starting anything,
                    // and an empty bag skips every check.
                    for (int i = 0; i < Char.myCharz().arrItemBag.Length; i++)
                    {
                        if (Char.myCharz().arrItemBody[5] == null)
                        {
                            InfoMod.Info(null, InfoText.checkCostume, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
                            break;
                        }
                        else if (Char.myCharz().arrItemBody[5].template.name.Contains(Text.Yardrat) || Char.myCharz().arrItemBag[i].template.name.Contains(Text.Yardrat))
                        {
                            // The flag is set before the thread starts so that its loop condition
                            // is already true on its first test. The new thread then becomes the
                            // one stored in follow.
                            autoTeleport = true;
                            (follow = new Thread(InstantTransmissionAuto)).Start();
                            for (int j = 0; j < InstantTransmissionListAuto.List.Count; j++)
                            {
                                GameScr.info1.addInfo(InfoText.follow_KI + InfoText.Enter + InstantTransmissionListAuto.List[j].Name, 0);
                            }
                            break;
                        }
                    }
                }
            }
            catch
            {
                // A null bag entry or missing costume data lands here, so the user sees both the
                // failure text and the Yardrat hint.
                GameScr.info1.addInfo(InfoText.followfalse_KI, 0);
                InfoMod.Info(null, InfoText.checkYardrat, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
            }
        }
        else
        {
            InfoMod.Info(null, InfoText.TeleportAuto, Text.Close, null, InfoMod.gI(), 1, 0, 1, 1);
        }
    }
    /// <summary>
    /// Requires a focused character with an ID of 0 or more. It then offers to follow that ID
    /// (action 6) or to cancel following (action 7).
    /// </summary>
    public void MenuAutoTeleport()
    {
        if (Char.myCharz().charFocus == null || Char.myCharz().charFocus.charID < 0)
        {
            InfoMod.Info(null, InfoText.checkFocusPlayer, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
        }
        else
        {
            var menu = new MyVector();
            menu.addElement(new Command(InfoText.checkKI + InfoText.Enter + Char.myCharz().charFocus.charID.ToString(), this, 6, 0));
            menu.addElement(new Command(InfoText.CancelFocus, this, 7, 0));
            GameCanvas.menu.startAt(menu, 2);
        }
    }
    /// <summary>
    /// Same start checks as AutoTeleportList, but it starts the single-player loop. It does not
    /// look at autoTeleport first, so a loop that is already running is replaced through follow
    /// instead of being toggled off.
    /// </summary>
    private void AutoTeleport()
    {
        try
        {
            for (int i = 0; i < Char.myCharz().arrItemBag.Length; i++)
            {
                if (Char.myCharz().arrItemBody[5] == null)
                {
                    InfoMod.Info(null, InfoText.checkCostume, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
                    break;
                }
                else if (Char.myCharz().arrItemBody[5].template.name.Contains(Text.Yardrat) || Char.myCharz().arrItemBag[i].template.name.Contains(Text.Yardrat))
                {
                    autoTeleport = true;
                    (follow = new Thread(TeleportAuto)).Start();
                    GameScr.info1.addInfo(InfoText.follow_KI + InfoText.Enter + Char.myCharz().charFocus.cName, 0);
                    break;
                }
            }
        }
        catch
        {
            GameScr.info1.addInfo(InfoText.followfalse_KI, 0);
            InfoMod.Info(null, InfoText.checkYardrat, Text.OK, null, InfoMod.gI(), 1, 0, 1, 1);
        }
    }
    /// <summary>
    /// Adds Add, the manual list and the auto list only when they apply; the auto-follow entry is
    /// always present. Positions shift as a result, but each Command carries its action ID, so
    /// perform is unaffected.
    /// </summary>
    public void MenuButton()
    {
        var menu = new MyVector();
        if (Char.myCharz().charFocus != null && Char.myCharz().charFocus.charID > 0)
            menu.addElement(new Command(Text.Add, this, 1, 0));
        if (InstantTransmissionList.List.Any())
            menu.addElement(new Command(Text.TeleportList, this, 2, 0));
        if (InstantTransmissionListAuto.List.Any())
            menu.addElement(new Command(Text.TeleportListAuto, this, 3, 0));
        menu.addElement(new Command(Text.AutoTeleport, this, 4, 0));
        GameCanvas.menu.startAt(menu, 4);
    }
    /// <summary>
    /// The row count passed is taken from Menu, so it always matches the rows Paint draws for
    /// Text.Teleport.
    /// </summary>
    public void OpenMenu()
    {
        Mod.Menu(Text.Teleport, Menu().Count, 15);
        GameCanvas.panel.show();
    }
    public void OpenMenuMod()
    {
        Mod.Menu(Text.Teleport, MenuMod().Count, 19);
        GameCanvas.panel.show();
    }
    /// <summary>
    /// Fixed top-level rows whose IDs 170 to 173 are dispatched by SelectMenu.
    /// </summary>
    public List<Mod> Menu()
    {
        var list = new List<Mod>();
        list.Add(new Mod(Text.Function, string.Empty, true, 170));
        list.Add(new Mod(Text.List, string.Empty, true, 171));
        list.Add(new Mod(Text.Delete, string.Empty, true, 172));
        list.Add(new Mod(Text.DeleteAllList, string.Empty, true, 173));
        return list;
    }
    /// <summary>
    /// Rebuilt on every call so the status text and the Check flags reflect the current
    /// autoTeleport, timeTeleport, LoadMap.GoHome and list contents.
    /// </summary>
    public List<Mod> MenuMod()
    {
        var list = new List<Mod>();
        list.Add(new Mod(Text.TeleportList, Text.Teleport, InstantTransmissionList.List.Any(), 171));
        // With autoTeleport false and timeTeleport 11, the status line reads separator, Status,
        // colon, Off, separator, then "(11" followed by InfoText.second and ")", with spaces
        // between.
        list.Add(new Mod(Text.AutoTeleport, InfoText.Separator + InfoText.Space + Text.Status + InfoText.Colon + InfoText.Space + (autoTeleport ? Text.On : Text.Off) + InfoText.Space + InfoText.Separator + InfoText.Space + InfoText.OpenParen + timeTeleport.ToString() + InfoText.Space + InfoText.second + InfoText.CloseParen, autoTeleport, 190));
        list.Add(new Mod(Text.AutoTeleportList, InfoText.Separator + InfoText.Space + Text.Status + InfoText.Colon + InfoText.Space + (autoTeleport ? Text.On : Text.Off) + InfoText.Space + InfoText.Separator + InfoText.Space + InfoText.OpenParen + timeTeleport.ToString() + InfoText.Space + InfoText.second + InfoText.CloseParen, autoTeleport, 191));
        list.Add(new Mod(Text.AutoGoHome, InfoText.Separator + InfoText.Space + Text.Status + InfoText.Colon + InfoText.Space + (LoadMap.GoHome ? Text.On : Text.Off) + InfoText.Space + InfoText.Separator, LoadMap.GoHome, 160));
        return list;
    }
    /// <summary>
    /// Draws the panel rows for whichever menu the text names, where row i sits at yScroll plus i ×
    /// ITEM_HEIGHT.
    /// </summary>
    public void Paint(string text, mGraphics paint)
    {
        if (text == Text.Teleport)
        {
            for (int i = 0; i < Menu().Count; i++)
            {
                int x = GameCanvas.panel.xScroll;
                int y = GameCanvas.panel.yScroll + (i * GameCanvas.panel.ITEM_HEIGHT);
                int w = GameCanvas.panel.wScroll - 1;
                int h = GameCanvas.panel.ITEM_HEIGHT - 1;
                // Skips rows scrolled out of view; a row is drawn when its scrolled top lies
                // between one row-height above yScroll and the bottom of the scroll area.
                if (y - GameCanvas.panel.cmy <= (GameCanvas.panel.yScroll + GameCanvas.panel.hScroll) && y - GameCanvas.panel.cmy >= (GameCanvas.panel.yScroll - GameCanvas.panel.ITEM_HEIGHT))
                {
                    if (Menu()[i].Name.Equals(Text.Delete) || Menu()[i].Name.Equals(Text.DeleteAllList))
                    {
                        paint.setColor(i == GameCanvas.panel.selected ? Color.red : new Color(0.9f, 0.9f, 0.9f));
                        paint.fillRect(x, y, w, h);
                        (i == GameCanvas.panel.selected ? mFont.tahoma_7b_white : mFont.tahoma_7b_red).drawString(paint, Menu()[i].Name, GameCanvas.panel.xScroll + GameCanvas.panel.wScroll / 2, y + 6, mFont.CENTER);
                    }
                    else
                    {
                        paint.setColor(i == GameCanvas.panel.selected ? 16383818 : 15196114);
                        paint.fillRect(x, y, w, h);
                        (i == GameCanvas.panel.selected ? mFont.tahoma_7b_red : mFont.tahoma_7b_dark).drawString(paint, Menu()[i].Name, GameCanvas.panel.xScroll + GameCanvas.panel.wScroll / 2, y + 6, mFont.CENTER);
                    }
                }
            }
        }
        if (text == Text.Function)
        {
            for (int i = 0; i < MenuMod().Count; i++)
            {
                int x = GameCanvas.panel.xScroll;
                int y = GameCanvas.panel.yScroll + (i * GameCanvas.panel.ITEM_HEIGHT);
                int w = GameCanvas.panel.wScroll - 1;
                int h = GameCanvas.panel.ITEM_HEIGHT - 1;
                if (y - GameCanvas.panel.cmy <= (GameCanvas.panel.yScroll + GameCanvas.panel.hScroll) && y - GameCanvas.panel.cmy >= (GameCanvas.panel.yScroll - GameCanvas.panel.ITEM_HEIGHT))
                {
                    // The green font for a checked row takes priority over red selection text, so
                    // an active option stays green even while it is selected.
                    paint.setColor(i == GameCanvas.panel.selected ? Color.white : new Color(0.9f, 0.9f, 0.9f));
                    paint.fillRect(x, y, w, h);
                    (MenuMod()[i].Check ? mFont.tahoma_7b_green : i == GameCanvas.panel.selected ? mFont.tahoma_7b_red : mFont.tahoma_7b_dark).drawString(paint, MenuMod()[i].Name, 5, y + 1, mFont.LEFT);
                    mFont.tahoma_7_blue.drawString(paint, MenuMod()[i].STT, 5, y + 11, mFont.LEFT);
                }
            }
        }
    }
    /// <summary>
    /// Maps panel row IDs from Menu and MenuMod to actions; IDs not tested here do nothing.
    /// </summary>
    public void SelectMenu(int Select)
    {
        if (Select == 170) { OpenMenuMod(); }
        if (Select == 171) { ListTeleport(); }
        if (Select == 172) { Delete(); }
        if (Select == 173) { DeleteALL(); }
        if (Select == 190) { MenuAutoTeleport(); }
        if (Select == 191)
        {
            var menu = new MyVector();
            // These two commands target Selection's listener with actions 52 and 53, not this
            // class, and the first label names the state the toggle would switch to.
            menu.addElement(new Command(autoTeleport ? Text.Off : Text.On, Selection.gI(), 52, 0));
            menu.addElement(new Command(Text.Edit, Selection.gI(), 53, 0));
            GameCanvas.menu.startAt(menu, GameCanvas.panel.X, ((GameCanvas.panel.selected + 1) * GameCanvas.panel.ITEM_HEIGHT) - GameCanvas.panel.cmy + GameCanvas.panel.yScroll);
        }
    }
}
