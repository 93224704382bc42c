/// <summary>
/// Holds display names for game places as public static strings, mostly in Vietnamese with a few
/// left in English. Callers read each name through its field. No field is const or readonly, so any
/// code can replace a value at runtime, and every read after that gets the new text.
/// </summary>
public class Planets
{
    /// <summary>
    /// "Về Nhà" means "go home", so this value is an action label rather than a place name, even
    /// though it sits beside the place names.
    /// </summary>
    public static string GoHome = "Về Nhà";
    public static string Universe = "Vũ Trụ";
    public static string Planet = "Hành tinh";
    /// <summary>
    /// Comparing these values with == is ordinal and case-sensitive, so the diacritics must match
    /// exactly. For example, "Trai Dat" does not equal "Trái Đất", and a decomposed Unicode
    /// spelling of the same letters does not match this precomposed one either.
    /// </summary>
    public static string Earth = "Trái Đất";
    /// <summary>
    /// The values from here through Yardrat are the same as their field names and have no
    /// Vietnamese form.
    /// </summary>
    public static string Vegeta = "Vegeta";
    public static string Saiyan = "Saiyan";
    public static string Namek = "Namek";
    public static string Frieza = "Frieza";
    public static string Cold = "Cold";
    public static string Yardrat = "Yardrat";
    /// <summary>
    /// This literal combines Earth's text with Future's text in parentheses, but it is written out
    /// separately. If Earth or Future is reassigned at runtime, this value does not change.
    /// </summary>
    public static string EarthFuture = "Trái Đất (Tương lai)";
    public static string OtherPlanet = "Hành tinh khác";
    public static string General = "Chung";
    public static string Clan = "Bang hội";
    public static string Future = "Tương lai";
    /// <summary>
    /// KingKai, SupremeKaisWorld and BeerusPlanet hold English text. Kaio, Kaioshin and Beerus
    /// further down hold different Vietnamese strings, so an equality check against one of these
    /// never matches the other.
    /// </summary>
    public static string KingKai = "King Kai";
    public static string SupremeKaisWorld = "Sacred World of the Kai";
    public static string BeerusPlanet = "Beerus' Planet";
    public static string SpaceStation = "Trạm tàu vũ trụ";
    public static string GohanHouse = "Nhà Gohan";
    public static string AruMountain = "Vách núi Aru";
    public static string AruVillage = "Làng Aru";
    public static string FlowerHill = "Đồi hoa cúc";
    public static string BambooValley = "Thung lũng tre";
    public static string MushroomForest = "Rừng nấm";
    public static string BoneForest = "Rừng xương";
    public static string KameHouse = "Đảo Kame";
    public static string EastKorin = "Đông Karin";
    public static string SouthEastKorin = "Đông Nam Karin";
    public static string BambooForest = "Rừng Bamboo";
    public static string FernForest = "Rừng dương xỉ";
    public static string SouthKame = "Nam Kame";
    /// <summary>
    /// The text "Bulong" does not match the field name BuyonIsland, so look up this entry by its
    /// field name, not by its text.
    /// </summary>
    public static string BuyonIsland = "Đảo Bulong";
    public static string RedRibbon = "Red Ribbon";
    public static string KorinForest = "Rừng Karin";
    public static string KorinTower = "Tháp Karin";
    /// <summary>
    /// TheLookout and TimeChamber use Vietnamese descriptions rather than transliterated names,
    /// unlike KorinTower just above.
    /// </summary>
    public static string TheLookout = "Thần Điện";
    public static string TimeChamber = "Phòng tập thời gian";
    public static string BrolyHouse = "Nhà Broly";
    public static string KakarotMountain = "Vách núi Kakarot";
    public static string KakarotVillage = "Làng Kakarot";
    public static string WildHill = "Đồi hoang";
    public static string PlantVillage = "Làng Plant";
    public static string PrimaryForest = "Rừng nguyên sinh";
    public static string PineForestSaiyan = "Rừng thông Saiyan";
    public static string BlackCliff = "Vách núi đen";
    public static string VegetaCity = "Thành phố Vegeta";
    public static string PalmForest = "Rừng cọ";
    public static string StoneForest = "Rừng đá";
    public static string BlackValley = "Thung lũng đen";
    public static string BlackAbyss = "Bờ vực đen";
    public static string WorldTournament = "Đại hội võ thuật";
    public static string MooriHouse = "Nhà Moori";
    public static string MooriMountain = "Vách núi Moori";
    public static string MooriVillage = "Làng Moori";
    public static string MushroomHill = "Đồi nấm tím";
    public static string MooriTown = "Thị trấn Moori";
    public static string MaimaValley = "Thung lũng Maima";
    public static string MaimaAbyss = "Vực Maima";
    public static string GuruIsland = "Đảo Guru";
    public static string NamekValley = "Thung lũng Namek";
    public static string MountainYellow = "Núi hoa vàng";
    public static string MountainPurple = "Núi hoa tím";
    public static string SouthGuru = "Nam Guru";
    public static string SouthEastGuru = "Đông Nam Guru";
    public static string NappaValley = "Thung lũng Nappa";
    public static string ForbiddenArea = "Vực cấm";
    public static string AppuleMountain = "Núi Appule";
    public static string RaspberryBase = "Căn cứ Raspberry";
    public static string RaspberryValley = "Thung lũng Raspberry";
    public static string VinesMountain = "Núi dây leo";
    public static string DevilMountain = "Núi cây quỷ";
    public static string FriezaArmy = "Trại lính Frieza";
    public static string DevilCamp = "Trại quỷ già";
    public static string DeathZone = "Vực chết";
    public static string DeathValley = "Thung lũng chết";
    public static string FriezaHill = "Đồi cây Frieza";
    public static string DeathRavine = "Khe núi tử thần";
    public static string RockMountain = "Núi đá";
    public static string DevilCave = "Hang quỷ chim";
    public static string BlackOozaruMount = "Núi khỉ đen";
    public static string BlackOozaruCave = "Hang khỉ đen";
    public static string RedOozaru = "Núi khỉ đỏ";
    public static string GoldOozaru = "Núi khỉ vàng";
    public static string SnowField = "Cánh đồng tuyết";
    public static string SnowForest = "Rừng tuyết";
    public static string SnowMount = "Núi tuyết";
    public static string Glacier = "Dòng sông băng";
    public static string IceForest = "Rừng băng";
    public static string IceCave = "Hang băng";
    /// <summary>
    /// Yardrat1 to Yardrat3 each add a space and a digit to Yardrat's text. "Yardrat 1" does not
    /// equal "Yardrat", so a check against Yardrat does not match these three.
    /// </summary>
    public static string Yardrat1 = "Yardrat 1";
    public static string Yardrat2 = "Yardrat 2";
    public static string Yardrat3 = "Yardrat 3";
    public static string SuperMarket = "Siêu Thị";
    public static string SupermarketBackyard = "Sân sau Siêu Thị";
    public static string Guild = "Lãnh địa Bang Hội";
    /// <summary>
    /// This value starts with the same "Hành tinh" text that Planet holds, but PotaufeuCave below
    /// does not, so the prefix cannot be used to tell the two apart.
    /// </summary>
    public static string Potaufeu = "Hành tinh Potaufeu";
    public static string PotaufeuCave = "Hang động Potaufeu";
    public static string Prison = "Hành tinh Ngục Tù";
    public static string M2 = "Hành tinh M-2";
    public static string Polaris = "Hành tinh Polaris";
    public static string Cretaceous = "Hành tinh Cretaceous";
    public static string Monmaasu = "Hành tinh Monmaasu";
    public static string Rudeeze = "Hành tinh Rudeeze";
    public static string Gelbo = "Hành tinh Gelbo";
    public static string Tigere = "Hành tinh Tigere";
    public static string Kaio = "Hành tinh Kaio";
    /// <summary>
    /// This value starts with "Thánh Địa" rather than the "Hành tinh" prefix used by its neighbours
    /// Kaio and Beerus.
    /// </summary>
    public static string Kaioshin = "Thánh Địa Kaioshin";
    public static string Beerus = "Hành tinh Beerus";
    public static string BulmaHouse = "Nhà Bulma";
    public static string EastCity = "Thành phố phía Đông";
    public static string SouthCity = "Thành phố phía Nam";
    public static string BaleIsland = "Đảo Bale";
    public static string Plateau = "Cao nguyên";
    public static string NorthCity = "Thành phố phía Bắc";
    public static string NorthMount = "Ngọn núi phía Bắc";
    public static string NorthValley = "Thung lũng phía Bắc";
    public static string GinderTown = "Thị trấn Ginder";
    /// <summary>
    /// CellGames is the last entry. Adding a place means adding another public static field here,
    /// and nothing in the class checks that the new value differs from the existing ones.
    /// </summary>
    public static string CellGames = "Võ đài Cell";
}
