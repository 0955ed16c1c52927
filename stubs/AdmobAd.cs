// Stand-in for the AdMob ad plug-in, which can't be had here: it shows no ad, it counts the
// interstitials asked for and says so.
public class AdmobAd {

	static readonly AdmobAd instance = new AdmobAd();
	public int interstitialsAsked;

	public static AdmobAd Instance () => instance;

	public void ShowInterstitialAd () {
		interstitialsAsked++;
		System.Console.WriteLine("ad: an interstitial was asked for");
	}
}
