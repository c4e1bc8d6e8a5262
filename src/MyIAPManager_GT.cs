/// <summary>
/// Store prices as the store fills them. Billing is not part of these scripts: nothing here buys
/// or unlocks anything.
/// </summary>
public class MyIAPManager_GT {

	public static string removeAdsPriceText;
	public static string unlockAllPriceText;
}
