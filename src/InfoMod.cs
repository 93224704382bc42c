/*
 * Draws an on-screen overlay with the map, the player's and pet's stats, recent boss announcements
 * and boss-like characters in the map, and handles the menu actions that toggle it. Server boss
 * messages enter through NotificationBoss, which stamps them with the local time and keeps a short
 * list. Paint reads that list and the static flags each frame. perform, called by commands built
 * in Info, flips those flags, changes the stat colour or runs file and restart actions. EndInfo
 * closes any popup Info opened.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Linq;

public class InfoMod : IActionListener
{
    /// <summary>
    /// Single shared instance, created on the first call to gI and passed as the listener for
    /// commands.
    /// </summary>
    public static InfoMod info;
    /// <summary>
    /// perform flips information, MyInfo and PetInfo with ids 100, 200 and 300; notification is
    /// read here but never set in this class.
    /// </summary>
    public static bool information, notification, MyInfo, PetInfo;
    /// <summary>
    /// Each entry is a boss message followed by a separator and a timestamp; NotificationBoss caps
    /// the list at seven entries.
    /// </summary>
    public static List<string> listBoss = new List<string>();
    /// <summary>
    /// Font for the stat rows in Paint; perform ids 400 to 700 switch it between white, yellow,
    /// green and red.
    /// </summary>
    public static mFont color = mFont.tahoma_7_white;
    /// <summary>
    /// The image file is read when the class is first initialized, so Link.Logo must exist before
    /// any member of InfoMod is touched.
    /// </summary>
    public static Image Logo = Image.createImage(File.ReadAllBytes(Link.Logo));
    /// <summary>
    /// Baselines subtracted from the current power of the player (Me) and the pet (Pet) to show the
    /// gain; nothing in this class assigns them.
    /// </summary>
    public static long Me, Pet;
    /// <summary>
    /// Indexed directly by petStatus in Paint, so only statuses 0 to 3 have a label.
    /// </summary>
    public static string[] statusPet = new string[]
    {
        Text.Follow,
        Text.Protect,
        Text.Attack,
        Text.GoHome
    };
    public static InfoMod gI()
    {
        if (info == null)
        {
            info = new InfoMod();
        }
        return info;
    }
    /// <summary>
    /// Type 0 shows the message for the given NPC, and Type 1 shows it for a new all-zero Npc.
    /// Button 1 places the single command below centre; Button 2 shifts it left and adds a second
    /// one. On a 400-pixel-wide screen that gives x 162 for one button, or 123 and 202 for two, all
    /// at h minus 33. text2 and idAction2 are only used when Button is 2.
    /// </summary>
    public static void Info(Npc NPC, string Text, string text1,string text2, IActionListener listener, int idAction1,int idAction2, int Type, int Button)
    {
        if (Type == 0)
        {
            ChatPopup.addBigMessage(Text, 0, NPC);
            ChatPopup.serverChatPopUp.cmdMsg1 = new Command(text1, listener, idAction1);
        }
        if (Type == 1)
        {
            NPC = new Npc(0, 0, 0, 0, 0, 0);
            ChatPopup.addBigMessage(Text, 0, NPC);
            ChatPopup.serverChatPopUp.cmdMsg1 = new Command(text1, listener, idAction1);
        }
        if (Button == 1)
        {
            ChatPopup.serverChatPopUp.cmdMsg1.x = GameCanvas.w / 2 - 38;
            ChatPopup.serverChatPopUp.cmdMsg1.y = GameCanvas.h - 33;
        }
        if (Button == 2)
        {
            ChatPopup.serverChatPopUp.cmdMsg1.x = GameCanvas.w / 2 - 77;
            ChatPopup.serverChatPopUp.cmdMsg1.y = GameCanvas.h - 33;
            ChatPopup.serverChatPopUp.cmdMsg2 = new Command(text2, listener, idAction2);
            ChatPopup.serverChatPopUp.cmdMsg2.x = GameCanvas.w / 2 + 2;
            ChatPopup.serverChatPopUp.cmdMsg2.y = GameCanvas.h - 33;
        }
    }
    public static void Paint(mGraphics paint)
    {
        paint.drawImage(Logo, GameCanvas.w / 2, 1, 1);
        if (information)
        {
            // Header at y 110 showing the map id, the map name, the name from mapNames and the
            // zone number.
            mFont.tahoma_7b_white.drawString(paint, "[" + TileMap.mapID + "]" + TileMap.mapName + " - " + TileMap.mapNames[TileMap.mapID] + InfoText.Space + InfoText.Separator + InfoText.Space + InfoText.Khu + InfoText.Colon + InfoText.Space + TileMap.zoneID, 15, 110, mFont.LEFT);
            // The three stat blocks below never overlap. This one runs when MyInfo is on and
            // either PetInfo is off or the player is fused (isNhapThe). When fused, the pet is
            // never shown, and with PetInfo alone nothing is drawn.
            if (MyInfo && !PetInfo || MyInfo && Char.myCharz().isNhapThe)
            {
                mFont.tahoma_7_blue1.drawString(paint, Text.Master + InfoText.Space + InfoText.OpenBracket + Char.myCharz().cName + InfoText.CloseBracket, 15, 125, mFont.LEFT, mFont.tahoma_7_grey);
                // The gain is cPower minus Me: with cPower 1,500,000 and Me 1,200,000 the line
                // ends in (+300,000).
                color.drawString(paint, Text.Power + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cPower) + InfoText.Space + InfoText.OpenParen + InfoText.Plus + NinjaUtil.getMoneys(Char.myCharz().cPower - Me) + InfoText.CloseParen, 15, 135, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Potential + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cTiemNang), 15, 145, mFont.LEFT, mFont.tahoma_7_grey);
                // Float division before Mathf.Round, so cHP 750 of cHPFull 1000 gives 75; a
                // cHPFull of 0 gives infinity or NaN instead of an exception.
                color.drawString(paint, Text.HP + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cHP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cHPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myCharz().cHP / Char.myCharz().cHPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 155, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.KI + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cMP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cMPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myCharz().cMP / Char.myCharz().cMPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 165, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Dame + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cDamFull), 15, 175, mFont.LEFT, mFont.tahoma_7_grey);
            }
            // Pet-only layout uses the same rows, 125 to 175 at 10-pixel steps, as the player-only
            // block.
            if (PetInfo && !MyInfo && !Char.myCharz().isNhapThe)
            {
                mFont.tahoma_7_blue1.drawString(paint, Text.Pet + InfoText.Space + InfoText.OpenBracket + statusPet[Char.myPetz().petStatus] + InfoText.CloseBracket, 15, 125, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Power + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cPower) + InfoText.Space + InfoText.OpenParen + InfoText.Plus + NinjaUtil.getMoneys(Char.myPetz().cPower - Pet) + InfoText.CloseParen, 15, 135, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Potential + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cTiemNang), 15, 145, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.HP + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cHP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cHPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myPetz().cHP / Char.myPetz().cHPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 155, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.KI + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cMP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cMPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myPetz().cMP / Char.myPetz().cMPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 165, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Dame + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cDamFull), 15, 175, mFont.LEFT, mFont.tahoma_7_grey);
            }
            // Combined layout drops the player's damage row so the pet header fits at y 180, with
            // pet rows running down to 230.
            if (MyInfo && PetInfo && !Char.myCharz().isNhapThe)
            {
                mFont.tahoma_7_blue1.drawString(paint, Text.Master + InfoText.Space + InfoText.OpenBracket + Char.myCharz().cName + InfoText.CloseBracket, 15, 125, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Power + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cPower) + InfoText.Space + InfoText.OpenParen + InfoText.Plus + NinjaUtil.getMoneys(Char.myCharz().cPower - Me) + InfoText.CloseParen, 15, 135, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Potential + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cTiemNang), 15, 145, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.HP + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cHP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cHPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myCharz().cHP / Char.myCharz().cHPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 155, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.KI + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cMP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myCharz().cMPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myCharz().cMP / Char.myCharz().cMPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 165, mFont.LEFT, mFont.tahoma_7_grey);
                mFont.tahoma_7_blue1.drawString(paint, Text.Pet + InfoText.Space + InfoText.OpenBracket + statusPet[Char.myPetz().petStatus] + InfoText.CloseBracket, 15, 180, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Power + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cPower) + InfoText.Space + InfoText.OpenParen + InfoText.Plus + NinjaUtil.getMoneys(Char.myPetz().cPower - Pet) + InfoText.CloseParen, 15, 190, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Potential + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cTiemNang), 15, 200, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.HP + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cHP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cHPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myPetz().cHP / Char.myPetz().cHPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 210, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.KI + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cMP) + InfoText.Space + InfoText.Slash + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cMPFull) + InfoText.Space + InfoText.OpenParen + Mathf.Round((float)Char.myPetz().cMP / Char.myPetz().cMPFull * 100).ToString() + InfoText.Percent + InfoText.CloseParen, 15, 220, mFont.LEFT, mFont.tahoma_7_grey);
                color.drawString(paint, Text.Dame + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(Char.myPetz().cDamFull), 15, 230, mFont.LEFT, mFont.tahoma_7_grey);
            }
        }
        if (notification)
        {
            try
            {
                // Rows are drawn at h minus y, and y drops by 11 per entry. Because the list is
                // walked newest first, the latest boss sits highest and older ones stack below it.
                int y = 222;
                // Any exception in this loop, for example an entry with fewer than three fields or
                // a time that does not parse, ends the list for this frame. The empty catch
                // swallows it, and the heading and character list below are still drawn.
                foreach (var entry in listBoss.AsEnumerable().Reverse())
                {
                    // Index 0 holds the message text, index 1 the location text and index 2 the
                    // timestamp NotificationBoss appended.
                    string[] value = entry.Split(InfoText.SeparatorChar);

                    // Convert.ToDateTime must read back what NotificationBoss wrote with
                    // InfoText.TimeFormats. The time is expected as the third field after
                    // splitting on InfoText.SeparatorChar.
                    var time = Convert.ToDateTime(value[2]);
                    var elapsed = DateTime.Now.Subtract(time);
                    // Truncated to whole seconds; 59.9 seconds prints as 59.
                    int seconds = (int)elapsed.TotalSeconds;
                    mFont c;
                    // A boss reported in the current map blinks. The tick count, divided by the
                    // integer time scale, is taken modulo 21, giving yellow for remainders 0 to 4
                    // and red for the other 16.
                    if (value[1].Trim().Contains(TileMap.mapName))
                    {
                        if (GameCanvas.gameTick / (int)Time.timeScale % 21 == 0 || GameCanvas.gameTick / (int)Time.timeScale % 21 == 1 || GameCanvas.gameTick / (int)Time.timeScale % 21 == 2 || GameCanvas.gameTick / (int)Time.timeScale % 21 == 3 || GameCanvas.gameTick / (int)Time.timeScale % 21 == 4)
                        {
                            c = mFont.tahoma_7_yellow;
                        }
                        else
                        {
                            c = mFont.tahoma_7_red;
                        }
                    }
                    else
                    {
                        c = mFont.tahoma_7_yellow;
                    }
                    // Under 60 seconds the seconds are shown. Otherwise elapsed.Minutes is shown,
                    // which is only the minutes component, so 3,725 seconds (1 h 2 min 5 s) prints
                    // as 2 minutes. Zona text in the location is replaced with the khu text.
                    c.drawString(paint, value[0].Replace(InfoText.BOSS + InfoText.Space, string.Empty) + value[1].Replace(InfoText.zona, InfoText.khu) + InfoText.Space + InfoText.Separator + InfoText.Space + (seconds < 60 ? seconds.ToString() + InfoText.Space + InfoText.second + InfoText.Space : elapsed.Minutes.ToString() + InfoText.Space + InfoText.minute + InfoText.Space) +InfoText.before, GameCanvas.w - 11, GameCanvas.h - y, mFont.RIGHT, mFont.tahoma_7b_dark);
                    y = y - 11;
                }
            }
            catch { }
            // Heading at h minus 133; the first matching character row lands 11 pixels below it at
            // h minus 122.
            mFont.tahoma_7b_white.drawString(paint, InfoText.checkBoss + InfoText.Colon, GameCanvas.w - 55, GameCanvas.h - 133, mFont.RIGHT, mFont.tahoma_7b_dark);
            int x = 122;
            // Walks every character in the map each frame, and each match moves the next row 11
            // pixels lower.
            for (int i = 0; i < GameScr.vCharInMap.size(); i++)
            {
                Char c = (Char)GameScr.vCharInMap.elementAt(i);
                // Names containing a space count as bosses unless they start with the pet prefix,
                // with or without InfoText.Hash.
                if (c.cName.Contains(" ") && !c.cName.StartsWith(Text.Pet) && !c.cName.StartsWith(InfoText.Hash + Text.Pet))
                {
                    mFont.tahoma_7b_red.drawString(paint, c.cName + InfoText.Space + InfoText.Separator + InfoText.Space + Text.HP + InfoText.Colon + InfoText.Space + NinjaUtil.getMoneys(c.cHP), GameCanvas.w - 11, GameCanvas.h - x, mFont.RIGHT, mFont.tahoma_7b_dark);
                    x = x - 11;
                }
            }
        }
    }
    /// <summary>
    /// Dispatches on idAction with independent ifs; ids without a branch do nothing.
    /// </summary>
    public void perform(int idAction, object p)
    {
        if (idAction == 0)
        {
            // The stream is closed at once so only an empty marker file remains and no handle
            // stays open before the link is opened.
            File.Create(Link.Sub).Close();
            Application.OpenURL(Link.Subscribe);
        }
        if (idAction == 1)
        {
            EndInfo();
        }
        if (idAction == 2)
        {
            GameCanvas.endDlg();
        }
        // Closes the current popup, empties the Link.Info file, then opens a new popup whose OK
        // runs action 1, which only closes it.
        if (idAction == 3)
        {
            EndInfo();
            File.WriteAllText(Link.Info, string.Empty);
            Info(null, InfoText.OFFInfo, Text.OK, null, this, 1, 0, 1, 1);
        }
        if (idAction == 4)
        {
            Main.exit();
        }
        if (idAction == 5)
        {
            // Any stored value other than 1, including one never saved, switches the setting to 1.
            // The client then exits, so the new value only applies on the next start.
            if (Rms.loadRMSInt(InfoText.lowGraphic) == 1)
            {
                Rms.saveRMSInt(InfoText.lowGraphic, 0);
            }
            else
            {
                Rms.saveRMSInt(InfoText.lowGraphic, 1);
            }
            Main.exit();
        }
        if (idAction == 6)
        {
            Buzinbun.Move();
            // All stored RMS data is cleared before exiting.
            Rms.clearAll();
            Main.exit();
        }
        if (idAction == 100)
        {
            information = !information;
            // Shows a short message saying whether the section is now shown or hidden; the same
            // pattern follows for ids 200 and 300.
            GameScr.info1.addInfo(information ? InfoText.Show : InfoText.Hide, 0);
        }
        if (idAction == 200)
        {
            MyInfo = !MyInfo;
            GameScr.info1.addInfo(MyInfo ? InfoText.Show : InfoText.Hide, 0);
        }
        if (idAction == 300)
        {
            PetInfo = !PetInfo;
            GameScr.info1.addInfo(PetInfo ? InfoText.Show : InfoText.Hide, 0);
        }
        if (idAction == 400)
        {
            color = mFont.tahoma_7_white;
        }
        if (idAction == 500)
        {
            color = mFont.tahoma_7_yellow;
        }
        if (idAction == 600)
        {
            color = mFont.tahoma_7_green;
        }
        if (idAction == 700)
        {
            color = mFont.tahoma_7_red;
        }
    }
    /// <summary>
    /// Only records messages that start with the BOSS prefix, and only while notification is on, so
    /// messages that arrive while it is off are lost. The time-ago text is turned into an
    /// appeared-at field, and the local time is appended after a separator. Paint later parses that
    /// time as the third field. The first entry is dropped only when seven are already stored, so
    /// the list holds at most seven.
    /// </summary>
    public static void NotificationBoss(string Boss)
    {
        if (notification && Boss.StartsWith(InfoText.BOSS))
        {
            if (listBoss.Count > 6)
            {
                listBoss.RemoveAt(0);
            }
            listBoss.Add(Boss.Replace(InfoText.Space +InfoText.TimeAgo, InfoText.Space + InfoText.AppearedAt + InfoText.Separator) + InfoText.Separator + DateTime.Now.ToString(InfoText.TimeFormats));
        }
    }
    /// <summary>
    /// Clears every popup reference Info may have set and releases the key lock so input and info1
    /// updates resume. When a pet NPC popup was active, it also resets info1's message time and
    /// speed.
    /// </summary>
    public static void EndInfo()
    {
        ChatPopup.scr = null;
        Char.chatPopup = null;
        ChatPopup.serverChatPopUp = null;
        GameScr.info1.isUpdate = true;
        Char.isLockKey = false;
        if (ChatPopup.isHavePetNpc)
        {
            GameScr.info1.info.time = 0;
            GameScr.info1.info.info.speed = 10;
        }
    }
}
