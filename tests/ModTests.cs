using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Auto = InstantTransmission.InstantTransmissionListAuto;
using Jump = InstantTransmission.InstantTransmissionList;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The mod keeps its state in static fields and files: each test sets the scene it needs, as the
// game client would, and reads what the host stand-ins were shown.
public class ModTests
{
    /// <summary>
    /// Collects all Console output of one test: server requests, info lines, URLs and exit marks
    /// each arrive here as one line.
    /// </summary>
    private readonly StringWriter shown = new StringWriter();
    private readonly Char me = Char.myCharz();
    /// <summary>
    /// Only the names matter: a name containing Text.Yardrat counts as the Yardrat costume, and the
    /// other is a costume that does not.
    /// </summary>
    private readonly Item yardrat = NewItem("Cải trang " + Text.Yardrat), other = NewItem("Cải trang Hải tặc");

    public ModTests()
    {
        // Redirected before anything prints, so Count sees only this test's output.
        Console.SetOut(shown);
        // Stops any follow left on by an earlier test; timeTeleport 1 is what the Function panel
        // shows as "(1 giây)".
        InstantTransmission.autoTeleport = false;
        InstantTransmission.timeTeleport = 1;
        Jump.List.Clear();
        Auto.List.Clear();
        // File.Delete does nothing for a missing file, so this works on a fresh folder too.
        foreach (string f in new[] { Link.Teleport, Link.TeleportAuto, Link.Sub, Link.Info, Link.Teleport + ".bak" }) File.Delete(f);
        Rms.clearAll();
        Main.exited = false;
        ChatPopup.serverChatPopUp = null;
        GameCanvas.menu.showMenu = false;
        // A new Panel restores isShow, type, selected and the scroll sizes to their defaults.
        GameCanvas.panel = new Panel();
        InfoMod.information = InfoMod.notification = InfoMod.MyInfo = InfoMod.PetInfo = false;
        InfoMod.color = mFont.tahoma_7_white;
        InfoMod.listBoss.Clear();
        me.charID = 1001; me.cName = "Minh"; me.cPower = 1500000; me.cHP = 750; me.cHPFull = 1000; me.isNhapThe = false;
        me.arrItemBag = new[] { NewItem("Đậu thần"), yardrat, null };
        me.arrItemBody = new Item[6];
        me.arrItemBody[5] = other;
        // The overlay test expects petStatus 2 to show as Text.Attack after Pet.
        Char.myPetz().petStatus = 2;
        // The overlay's map line shows mapName and then mapNames[mapID], here "Đảo Kame - Trái
        // Đất".
        TileMap.mapID = 1; TileMap.mapName = "Đảo Kame"; TileMap.mapNames = new[] { "", "Trái Đất" }; TileMap.zoneID = 3;
        GameScr.vCharInMap = new MyVector();
        GameScr.vCharInMap.addElement(new Char { charID = 2002, cName = "Lan" });
        me.charFocus = GameScr.findCharInMap(2002);
    }

    private static InstantTransmission It => InstantTransmission.gI();

    private static Item NewItem(string name) => new Item { template = new ItemTemplate { name = name } };

    /// <summary>
    /// Joins the drawn lines with "\n", so an assert can match a fill followed directly by its row
    /// text.
    /// </summary>
    private static string Frame(Action<mGraphics> paint)
    {
        var g = new mGraphics();
        paint(g);
        return string.Join("\n", g.drawn);
    }

    private static string[] MenuCaptions() =>
        Enumerable.Range(0, GameCanvas.menu.menuItems.size()).Select(i => ((Command)GameCanvas.menu.menuItems.elementAt(i)).caption).ToArray();

    private static void Pick(int i) => ((Command)GameCanvas.menu.menuItems.elementAt(i)).performAction();

    /// <summary>
    /// Compares trimmed lines, so a "\r" left by the "\n" split does not stop a match.
    /// </summary>
    private int Count(string what) => shown.ToString().Split('\n').Count(l => l.Trim() == what);

    [Fact]
    public void Overlay_ShowsMapAndTheStatsLayoutThatTheTogglesPick()
    {
        // Each of these codes flips one overlay toggle; the later calls of 200 and 100 below turn
        // their parts off again.
        InfoMod.gI().perform(100, null);
        InfoMod.gI().perform(200, null);
        InfoMod.gI().perform(600, null);
        // Power gain is cPower minus Me: 1,500,000 − 1,200,000 = "+300,000".
        InfoMod.Me = 1200000;
        string own = Frame(InfoMod.Paint);
        Assert.Contains("image 160,1 1", own);
        Assert.Contains("tahoma_7b_white 15,110 0: [1]Đảo Kame - Trái Đất | Khu: 3", own);
        Assert.Contains("tahoma_7_blue1 15,125 0: Sư phụ [Minh]", own);
        Assert.Contains("tahoma_7_green 15,135 0: Sức mạnh: 1,500,000 (+300,000)", own);
        // HP percent is 750 of 1,000 = 75%.
        Assert.Contains("15,155 0: HP: 750 / 1,000 (75%)", own);
        Assert.DoesNotContain(Text.Pet, own);

        InfoMod.gI().perform(300, null);
        string both = Frame(InfoMod.Paint);
        // With both blocks on, the pet block starts at y 180 and nothing is drawn at y 175.
        Assert.Contains("15,180 0: Đệ tử [Tấn công]", both);
        Assert.DoesNotContain("15,175", both);
        Assert.Contains("15,230 0: Sức đánh", both);

        me.isNhapThe = true;
        string fused = Frame(InfoMod.Paint);
        // Fused, a damage line takes y 175 and the pet block is gone.
        Assert.Contains("15,175 0: Sức đánh", fused);
        Assert.DoesNotContain(Text.Pet, fused);

        me.isNhapThe = false;
        InfoMod.gI().perform(200, null);
        string pet = Frame(InfoMod.Paint);
        // With own stats off, the pet block moves up to y 125, where Master stood.
        Assert.Contains("15,125 0: Đệ tử [Tấn công]", pet);
        Assert.DoesNotContain(Text.Master, pet);

        InfoMod.gI().perform(100, null);
        // Code 100 again hides every line drawn at x 15.
        Assert.DoesNotContain("15,", Frame(InfoMod.Paint));
    }

    [Fact]
    public void BossSightings_KeepSevenNewestFirst_WithTimeAndBlinkOnThisMap()
    {
        // Builds sightings in the server's wording, with zone i.
        string line(int i) => "BOSS Quái " + i + " vừa xuất hiện tại Rừng nấm khu vực " + i;
        // Ignored while notification is off.
        InfoMod.NotificationBoss(line(0));
        Assert.Empty(InfoMod.listBoss);
        InfoMod.notification = true;
        // A line that is not a sighting adds nothing.
        InfoMod.NotificationBoss("Chào mọi người");
        for (int i = 1; i <= 8; i++) InfoMod.NotificationBoss(line(i));
        // Eight sightings keep seven. Sighting 1 is dropped from the front, so new entries go to
        // the end.
        Assert.Equal(7, InfoMod.listBoss.Count);
        Assert.StartsWith("BOSS Quái 2 ", InfoMod.listBoss[0]);

        string frame = Frame(InfoMod.Paint);
        // The newest is painted first at y 18, and rows are 11 px apart, so the oldest kept, Quái
        // 2, is at 18 + 6×11 = 84.
        Assert.Contains("tahoma_7_yellow 309,18 1: Quái 8 xuất hiện tại Rừng nấm khu 8 | 0 giây trước", frame);
        Assert.Contains("309,84 1: Quái 2 ", frame);
        Assert.Contains("tahoma_7b_white 265,107 1: " + InfoText.checkBoss + ":", frame);

        InfoMod.listBoss.Clear();
        string old = DateTime.Now.AddSeconds(-90).ToString(InfoText.TimeFormats);
        // Stored form: boss, place and time separated by '|'. A time 90 seconds ago shows as 90/60
        // = "1 phút".
        InfoMod.listBoss.Add("BOSS Quái 9 xuất hiện tại| Đảo Kame khu vực 1|" + old);
        // The place equals mapName, so this entry changes colour with gameTick: red at tick 10,
        // yellow at tick 2.
        GameCanvas.gameTick = 10;
        Assert.Contains("tahoma_7_red 309,18 1: Quái 9 xuất hiện tại Đảo Kame khu 1 | 1 phút trước", Frame(InfoMod.Paint));
        GameCanvas.gameTick = 2;
        Assert.Contains("tahoma_7_yellow 309,18", Frame(InfoMod.Paint));
    }

    [Fact]
    public void NearbyBosses_AreNamesWithASpaceThatAreNotPets()
    {
        InfoMod.notification = true;
        // A nearby boss is a character whose name has a space. Names starting with Pet, or with
        // Hash then Pet, are left out, and so is "Lan", which has no space.
        GameScr.vCharInMap.addElement(new Char { charID = 3003, cName = "Quái Vật Xanh", cHP = 5000000 });
        GameScr.vCharInMap.addElement(new Char { charID = -1, cName = Text.Pet + " Minh" });
        GameScr.vCharInMap.addElement(new Char { charID = -2, cName = InfoText.Hash + Text.Pet + " Lan" });
        // An entry without separators is skipped without stopping the paint.
        InfoMod.listBoss.Add("not a sighting");
        string frame = Frame(InfoMod.Paint);
        Assert.Contains("tahoma_7b_red 309,118 1: Quái Vật Xanh | HP: 5,000,000", frame);
        Assert.DoesNotContain(Text.Pet, frame);
        Assert.DoesNotContain("Lan", frame);
    }

    [Fact]
    public void Popup_PlacesOneOrTwoButtons_AndItsButtonCloses()
    {
        // One button sits at x 122; with a second caption, the buttons move to x 83 and x 162, all
        // at y 207.
        InfoMod.Info(new Npc(1, 2, 3, 4, 5, 6), "một", Text.OK, null, InfoMod.gI(), 1, 0, 0, 1);
        Command ok = ChatPopup.serverChatPopUp.cmdMsg1;
        Assert.Equal((122, 207), (ok.x, ok.y));
        Assert.Null(ChatPopup.serverChatPopUp.cmdMsg2);

        InfoMod.Info(null, "hai", Text.OK, Text.Close, InfoMod.gI(), 1, 2, 1, 2);
        ChatPopup popup = ChatPopup.serverChatPopUp;
        Assert.Equal("hai", popup.says);
        Assert.Equal((83, 207, 162, 207), (popup.cmdMsg1.x, popup.cmdMsg1.y, popup.cmdMsg2.x, popup.cmdMsg2.y));
        GameCanvas.currentDialog = new object();
        // The second button ends the current dialog. The first clears the popup and unlocks keys.
        popup.cmdMsg2.performAction();
        Assert.Null(GameCanvas.currentDialog);
        Char.isLockKey = true;
        popup.cmdMsg1.performAction();
        Assert.Null(ChatPopup.serverChatPopUp);
        Assert.False(Char.isLockKey);
    }

    [Fact]
    public void DialogActions_Subscribe_InfoOff_Exit_LowGraphics_Reset()
    {
        // Code 0 writes Sub.txt and opens the subscribe link.
        InfoMod.gI().perform(0, null);
        Assert.True(File.Exists(Link.Sub));
        Assert.Contains("[url] " + Link.Subscribe, shown.ToString());

        File.WriteAllText(Link.Info, "on");
        // Code 3 empties Info.txt and tells the player to restart.
        InfoMod.gI().perform(3, null);
        Assert.Equal("", File.ReadAllText(Link.Info));
        Assert.Equal(InfoText.OFFInfo, ChatPopup.serverChatPopUp.says);

        InfoMod.gI().perform(4, null);
        Assert.True(Main.exited);

        // Code 5 flips lowGraphic in Rms: 1, then 0.
        InfoMod.gI().perform(5, null);
        Assert.Equal(1, Rms.loadRMSInt(InfoText.lowGraphic));
        InfoMod.gI().perform(5, null);
        Assert.Equal(0, Rms.loadRMSInt(InfoText.lowGraphic));

        Main.exited = false;
        File.WriteAllText(Link.Teleport, "Lan|2002");
        // Code 6 moves the list files to ".bak", clears Rms (-1 means no key) and exits.
        InfoMod.gI().perform(6, null);
        Assert.False(File.Exists(Link.Teleport));
        Assert.Equal("Lan|2002", File.ReadAllText(Link.Teleport + ".bak"));
        Assert.Equal(-1, Rms.loadRMSInt(InfoText.lowGraphic));
        Assert.True(Main.exited);
    }

    [Fact]
    public void Add_SavesTheFocusedPlayer_AndRefusesADuplicateID()
    {
        // With a focus, the key menu's first row is Add; the entry is saved as name, separator,
        // ID.
        It.MenuButton();
        Pick(0);
        Assert.Equal(new[] { "Lan" + InfoText.Separator + "2002" }, File.ReadAllLines(Link.Teleport));
        Assert.Contains("[info] Đã thêm: Lan", shown.ToString());

        me.charFocus.cName = "Lan Mới";
        // Duplicates are judged by ID: the renamed focus is refused, and the popup quotes the
        // stored name.
        It.Add();
        Assert.Single(Jump.List);
        Assert.Equal("\"Lan\" " + InfoText.checkList, ChatPopup.serverChatPopUp.says);
    }

    [Theory]
    [InlineData("yardrat", "gotoPlayer 2002")]
    [InlineData("none", "getItem 4 1|gotoPlayer 2002|getItem 5 5")]
    [InlineData("other", "getItem 4 1|gotoPlayer 2002|getItem 4 1")]
    public void Teleport_SendsTheSequenceForWhatSlotFiveHolds(string worn, string requests)
    {
        // The request sequence depends on slot 5. With Yardrat worn, only the jump is sent. Empty,
        // the costume at bag index 1 is fetched around the jump. With another costume, getItem 4 1
        // is sent both before and after.
        me.arrItemBody[5] = worn == "yardrat" ? yardrat : worn == "other" ? other : null;
        Jump.List.Add(new Jump("Minh", 1001));
        Jump.List.Add(new Jump("Lan", 2002));
        It.ListTeleport();
        // ListTeleport leaves out the player's own ID 1001.
        Assert.Equal(new[] { "Lan" }, MenuCaptions());
        Pick(0);
        // The exact sequence is checked, so no extra server line may appear.
        Assert.Equal(requests.Split('|').Select(r => "[server] " + r), shown.ToString().Split('\n').Where(l => l.Length > 0).Select(l => l.Trim()));
    }

    [Fact]
    public void Teleport_WithoutTheCostume_ShowsThePopupAndSendsNothing()
    {
        // With no Yardrat costume in the bag, a popup shows and nothing is sent.
        me.arrItemBag = new[] { NewItem("Đậu thần"), null };
        It.Teleport(2002);
        Assert.Equal(InfoText.checkYardrat, ChatPopup.serverChatPopUp.says);
        Assert.DoesNotContain("[server]", shown.ToString());

        It.ListTeleport();
        Assert.Equal(InfoText.emptyList, ChatPopup.serverChatPopUp.says);
    }

    [Fact]
    public void FollowFocused_JumpsOnlyWhenTheTargetLeaves_UntilCancelled()
    {
        // The follow-focus menu offers the focused ID and a cancel entry.
        It.MenuAutoTeleport();
        Assert.Equal(new[] { "Theo dõi: 2002", InfoText.CancelFocus }, MenuCaptions());
        Pick(0);
        Thread.Sleep(300);
        Assert.True(InstantTransmission.autoTeleport);
        // While the target is still on the map, no jump is sent.
        Assert.Equal(0, Count("[server] gotoPlayer 2002"));
        me.charFocus = null;
        GameScr.vCharInMap = new MyVector();
        Thread.Sleep(1000);
        // Once the focus and map are empty, one jump arrives within the sleep.
        Assert.Equal(1, Count("[server] gotoPlayer 2002"));
        It.perform(7, null);
        Assert.False(InstantTransmission.autoTeleport);
        // Gives the background follow time to end before the next part.
        Thread.Sleep(1100);

        It.MenuAutoTeleport();
        Assert.Equal(InfoText.checkFocusPlayer, ChatPopup.serverChatPopUp.says);
        me.charFocus = new Char { charID = 2002 };
        me.arrItemBody[5] = null;
        // Code 6 with slot 5 empty refuses and stays off.
        It.perform(6, null);
        Assert.Equal(InfoText.checkCostume, ChatPopup.serverChatPopUp.says);
        Assert.False(InstantTransmission.autoTeleport);

        me.arrItemBody[5] = yardrat;
        me.arrItemBag = new[] { null, other };
        // With Yardrat worn and another costume in the bag, the follow starts.
        It.perform(6, null);
        Assert.True(InstantTransmission.autoTeleport);
        It.perform(7, null);
    }

    [Fact]
    public void FollowAutoList_OneLoopSkipsMeAndThoseHere_TogglesAndEdits()
    {
        // With an empty auto list, code 52 only shows the popup.
        Selection.gI().perform(52, null);
        Assert.Equal(InfoText.TeleportAuto, ChatPopup.serverChatPopUp.says);
        File.WriteAllLines(Link.TeleportAuto, new[] { "Minh|1001", "Lan|2002", "Hoa|4004" });
        It.Load();

        Selection.gI().perform(52, null);
        Thread.Sleep(400);
        Assert.True(InstantTransmission.autoTeleport);
        // One loop jumps only to 4004: 1001 is the player and 2002 is already on the map.
        Assert.Equal(1, Count("[server] gotoPlayer 4004"));
        Assert.Equal(0, Count("[server] gotoPlayer 1001") + Count("[server] gotoPlayer 2002"));
        Assert.Contains("[info] Đang theo dõi: Hoa", shown.ToString());
        Selection.gI().perform(52, null);
        Assert.False(InstantTransmission.autoTeleport);
        // Lets the stopped loop finish before the next start.
        Thread.Sleep(2100);

        me.arrItemBody[5] = yardrat;
        me.arrItemBag = new[] { null, other };
        Selection.gI().perform(52, null);
        Assert.True(InstantTransmission.autoTeleport);
        Selection.gI().perform(52, null);

        // Code 53 passes the list file's path to OpenURL.
        Selection.gI().perform(53, null);
        Assert.Contains("[url] " + Link.TeleportAuto, shown.ToString());
    }

    [Fact]
    public void Delete_OneEntryOrAllOfEitherList_OrBothLists()
    {
        Jump.List.Add(new Jump("Lan", 2002));
        Jump.List.Add(new Jump("Hoa", 4004));
        Auto.List.Add(new Auto("Nam", 5005));
        It.OpenMenu();
        // Code 172 asks which list to delete from; row 0 lists the teleport entries plus
        // DeleteAll.
        It.SelectMenu(172);
        Assert.Equal(new[] { Text.ListTeleport, Text.ListTeleportAuto }, MenuCaptions());
        Pick(0);
        Assert.Equal(new[] { "Lan", "Hoa", Text.DeleteAll }, MenuCaptions());
        // Deletes Hoa and rewrites the file with Lan only.
        Pick(1);
        Assert.Equal(new[] { "Lan|2002" }, File.ReadAllLines(Link.Teleport));
        // Code 9 opens the auto list's menu, [Nam, DeleteAll]; row 0 removes its only entry.
        It.perform(9, null);
        Pick(0);
        Assert.Empty(Auto.List);
        Assert.Empty(File.ReadAllLines(Link.TeleportAuto));
        // Code 8 opens the teleport list's menu, [Lan, DeleteAll]; row 1 clears it and shows its
        // popup.
        It.perform(8, null);
        Pick(1);
        Assert.Empty(File.ReadAllLines(Link.Teleport));
        Assert.Equal(InfoText.DeleteListTeleport, ChatPopup.serverChatPopUp.says);

        Jump.List.Add(new Jump("Lan", 2002));
        Auto.List.Add(new Auto("Nam", 5005));
        // Code 173 clears both lists and both files at once.
        It.SelectMenu(173);
        Assert.Empty(Jump.List);
        Assert.Empty(Auto.List);
        Assert.Empty(File.ReadAllLines(Link.Teleport));
        Assert.Empty(File.ReadAllLines(Link.TeleportAuto));
        Assert.Equal(InfoText.DeleteAllList, ChatPopup.serverChatPopUp.says);
    }

    [Fact]
    public void Load_ReadsBackWhatSaveWrote_AndKeepsAListWhoseFileIsMissing()
    {
        // Adds the focused Lan, then Hoa.
        It.Add();
        me.charFocus = new Char { charID = 4004, cName = "Hoa" };
        It.Add();
        Jump.List.Clear();
        Auto.List.Add(new Auto("Nam", 5005));
        File.Delete(Link.TeleportAuto);
        // Load refills the teleport list in file order, and leaves the auto list as it was because
        // its file is gone.
        It.Load();
        Assert.Equal(new[] { ("Lan", 2002), ("Hoa", 4004) }, Jump.List.Select(e => (e.Name, e.ID)));
        Assert.Equal(5005, Auto.List.Single().ID);
    }

    [Fact]
    public void TeleportPanel_DrawsRows_AndRoutesEachRowByItsCode()
    {
        It.OpenMenu();
        Panel panel = GameCanvas.panel;
        // OpenMenu shows the type 15 panel with four rows titled Teleport.
        Assert.Equal((true, 15, 4, Text.Teleport), (panel.isShow, panel.type, panel.count, panel.title));
        panel.selected = 2;
        string rows = Frame(g => It.Paint(Text.Teleport, g));
        // Rows are 20 px tall from y 30: row 0 at 30, row 2 at 70, row 3 at 90. Fills are 159×19,
        // one less than wScroll and ITEM_HEIGHT, and text is centred at x 80, 6 px down.
        Assert.Contains("fill #E7DFD2 0,30 159x19\ntahoma_7b_dark 80,36 2: " + Text.Function, rows);
        // The selected row, 2, is filled red with white text.
        Assert.Contains("fill #FF0000 0,70 159x19\ntahoma_7b_white 80,76 2: " + Text.Delete, rows);
        Assert.Contains("fill #E5E5E5 0,90 159x19\ntahoma_7b_red 80,96 2: " + Text.DeleteAllList, rows);

        // Row 0's code opens the Function panel: type 19, four rows, selection reset.
        It.SelectMenu(It.Menu()[0].Code);
        Assert.Equal((19, 4, 0), (panel.type, panel.count, panel.selected));
        InstantTransmission.autoTeleport = true;
        string status = Frame(g => It.Paint(Text.Function, g));
        Assert.Contains("tahoma_7b_green 5,51 0: " + Text.AutoTeleport + "\ntahoma_7_blue 5,61 0: | Trạng thái: Bật | (1 giây)", status);
        // Row 3's name is at y 91; with GoHome false it is drawn dark and its status reads Off.
        Assert.Contains("tahoma_7b_dark 5,91 0: " + Text.AutoGoHome + "\ntahoma_7_blue 5,101 0: | Trạng thái: Tắt |", status);
        InstantTransmission.autoTeleport = false;

        var mod = It.MenuMod();
        // MenuMod row 1 opens the follow-focus menu, and row 2 opens the auto-list menu with On
        // and Edit.
        It.SelectMenu(mod[1].Code);
        Assert.Equal(new[] { "Theo dõi: 2002", InfoText.CancelFocus }, MenuCaptions());
        It.SelectMenu(mod[2].Code);
        Assert.Equal(new[] { Text.On, Text.Edit }, MenuCaptions());
    }

    [Fact]
    public void KeyMenu_OffersAddOnlyWithAFocus_AndListsOnlyWithEntries()
    {
        me.charFocus = null;
        It.MenuButton();
        Assert.Equal(new[] { Text.AutoTeleport }, MenuCaptions());
        // A focus with ID 0 still gives no Add row.
        me.charFocus = new Char { charID = 0 };
        It.MenuButton();
        Assert.Equal(new[] { Text.AutoTeleport }, MenuCaptions());

        me.charFocus = GameScr.findCharInMap(2002);
        Jump.List.Add(new Jump("Lan", 2002));
        Auto.List.Add(new Auto("Nam", 5005));
        It.MenuButton();
        // List rows show only when their list has entries; AutoTeleport is always last.
        Assert.Equal(new[] { Text.Add, Text.TeleportList, Text.TeleportListAuto, Text.AutoTeleport }, MenuCaptions());
    }
}
