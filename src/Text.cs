/// <summary>
/// Display texts of the mod's menus, panels and info overlay, read as Text.Name. Yardrat is the text
/// that the Yardrat costume's item name contains.
/// </summary>
public class Text
{
    /// <summary>
    /// The tests expect petStatus 2 to show as Attack after Pet on the overlay.
    /// </summary>
    public static string Follow = "Đi theo";
    public static string Protect = "Bảo vệ";
    public static string Attack = "Tấn công";
    public static string GoHome = "Về nhà";
    public static string OK = "OK";
    public static string Close = "Đóng";
    public static string Master = "Sư phụ";
    public static string Power = "Sức mạnh";
    public static string Potential = "Tiềm năng";
    public static string HP = "HP";
    public static string KI = "KI";
    public static string Dame = "Sức đánh";
    /// <summary>
    /// Names starting with this, or with Hash then this, stay out of the overlay's nearby list.
    /// </summary>
    public static string Pet = "Đệ tử";
    public static string Yardrat = "Yardrat";
    /// <summary>
    /// Add, TeleportList, TeleportListAuto and AutoTeleport are the key menu's captions, in that
    /// order when all show.
    /// </summary>
    public static string Add = "Thêm";
    public static string TeleportList = "Dịch chuyển theo danh sách";
    public static string TeleportListAuto = "Theo danh sách tự động";
    public static string AutoTeleport = "Tự động dịch chuyển";
    public static string AutoTeleportList = "Tự động dịch chuyển theo danh sách";
    public static string AutoGoHome = "Tự động về nhà";
    /// <summary>
    /// Title of the type 15 panel; Function titles the type 19 panel that its first row opens.
    /// </summary>
    public static string Teleport = "Dịch chuyển";
    public static string Function = "Chức năng";
    public static string List = "Danh sách";
    public static string Delete = "Xóa";
    public static string DeleteAll = "Xóa tất cả";
    public static string DeleteAllList = "Xóa tất cả danh sách";
    /// <summary>
    /// A status line reads "| Status: On |" or "| Status: Off |".
    /// </summary>
    public static string Status = "Trạng thái";
    public static string On = "Bật";
    public static string Off = "Tắt";
    public static string Edit = "Sửa";
    /// <summary>
    /// Captions of the delete menu's choice between the two lists.
    /// </summary>
    public static string ListTeleport = "Danh sách dịch chuyển";
    public static string ListTeleportAuto = "Danh sách tự động";
}
