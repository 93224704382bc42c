using UnityEngine;

/// <summary>
/// Entries of the auto-list row's menu: 52 turns the list follow on or off, 53 opens the list file
/// to edit it.
/// </summary>
public class Selection : IActionListener
{
    private static Selection selection;
    public static Selection gI()
    {
        if (selection == null)
        {
            selection = new Selection();
        }
        return selection;
    }
    public void perform(int idAction, object p)
    {
        if (idAction == 52)
        {
            InstantTransmission.gI().AutoTeleportList();
        }
        if (idAction == 53)
        {
            Application.OpenURL(Link.TeleportAuto);
        }
    }
}
