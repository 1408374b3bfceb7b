// Stand-in for the Appnext ad plugin's Unity class: it shows no real ad, it keeps the placement asked for.
public class appnextAndroid
{
	public static string strPlacementShown;

	public static void showPopupInActivity(string placementID)
	{
		strPlacementShown = placementID;
	}
}
