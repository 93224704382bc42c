using System.IO;

public class Buzinbun
{
    /// <summary>
    /// Moves the two list files aside to the same name with ".bak", so a reset starts the lists
    /// afresh without losing them.
    /// </summary>
    public static void Move()
    {
        foreach (string file in new[] { Link.Teleport, Link.TeleportAuto })
        {
            if (File.Exists(file))
            {
                File.Move(file, file + ".bak", true);
            }
        }
    }
}
