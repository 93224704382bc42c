/// <summary>
/// Messages, text pieces and formats of the mod. Separator is written between saved fields and
/// SeparatorChar, the same separator as a char, is read back by Split. A server boss line reads
/// "BOSS name vừa xuất hiện tại place khu vực N": NotificationBoss turns " " + TimeAgo into
/// " " + AppearedAt + Separator, so the entry splits into boss, place and the time written with
/// TimeFormats.
/// </summary>
public class InfoText
{
    public static char SeparatorChar = '|';
    public static string Separator = SeparatorChar.ToString();
    public static string Space = " ";
    public static string Colon = ":";
    public static string Plus = "+";
    public static string Slash = "/";
    public static string Percent = "%";
    public static string OpenParen = "(";
    public static string CloseParen = ")";
    public static string OpenBracket = "[";
    public static string CloseBracket = "]";
    public static string Quote = "\"";
    public static string Hash = "#";
    public static string Enter = ": ";
    public static string Khu = "Khu";
    public static string BOSS = "BOSS";
    public static string TimeAgo = "vừa xuất hiện tại";
    public static string AppearedAt = "xuất hiện tại";
    public static string zona = "khu vực";
    public static string khu = "khu";
    public static string TimeFormats = "yyyy-MM-dd HH:mm:ss";
    public static string second = "giây";
    public static string minute = "phút";
    public static string before = "trước";
    public static string checkBoss = "Thông báo Boss";
    public static string lowGraphic = "lowGraphic";
    public static string Show = "Đã hiện";
    public static string Hide = "Đã ẩn";
    public static string OFFInfo = "Đã tắt thông tin, mở lại trò chơi để áp dụng";
    public static string Add = "Đã thêm";
    public static string Delete = "Đã xóa";
    public static string Cancel = "Đã hủy tự động dịch chuyển";
    public static string CancelFocus = "Hủy theo dõi";
    public static string checkKI = "Theo dõi";
    public static string follow_KI = "Đang theo dõi";
    public static string followfalse_KI = "Không thể theo dõi";
    public static string checkList = "đã có trong danh sách";
    public static string emptyList = "Danh sách trống";
    public static string TeleportAuto = "Danh sách tự động trống, hãy sửa tệp danh sách";
    public static string DeleteListTeleport = "Đã xóa danh sách dịch chuyển";
    public static string DeleteListTeleportAuto = "Đã xóa danh sách tự động";
    public static string DeleteAllList = "Đã xóa tất cả danh sách";
    public static string checkCostume = "Hãy mặc một cải trang trước khi theo dõi";
    public static string checkYardrat = "Không tìm thấy trang phục Yardrat trong hành trang";
    public static string checkFocusPlayer = "Hãy chọn một người chơi";
}
