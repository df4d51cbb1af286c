/// <summary>
/// Holds product id strings as constants: four mana packs, three gold mana packs, two sale events,
/// and attendance, auto touch and buy-all-dance entries, so every use of an id is spelled the same.
/// </summary>
public class ProductIds {
    #region Consts
    public const string Mana1 = "mana1";
    public const string Mana2 = "mana2";
    public const string Mana3 = "mana3";
    public const string Mana4 = "mana4";
    public const string GoldMana1 = "goldmana1";
    public const string GoldMana2 = "goldmana2";
    public const string GoldMana3 = "goldmana3";
    public const string SaleEvent1 = "saleevent1";
    public const string SaleEvent2 = "saleevent2";
    public const string Attendance = "attendance";
    public const string AutoTouch = "autotouch";
    public const string BuyAllDance = "buyalldance";
    #endregion Consts
}
