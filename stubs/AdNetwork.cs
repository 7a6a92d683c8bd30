// Stand-in for the ad network, which can't be had here: it shows no advert and prints the page that
// it was asked to show one on.
public static class AdNetwork
{
	public static void showAd (string page) { System.Console.WriteLine ("AdNetwork: advert on " + page); }
}
