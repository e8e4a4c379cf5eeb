public class GlobalVariables {

	// The coins are kept under the game's own "TotalScore".
	public static string sTotalCoinsAvailable = "TotalScore";
	public static string sTrainsUnlockedString = "TrainsUnlocked";
}
