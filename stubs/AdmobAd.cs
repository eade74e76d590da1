// Stand-in for the AdMob plug-in: no ad service is reached, each call prints what was asked.
public class AdmobAd {
	public static AdmobAd Instance () {
		return new AdmobAd();
	}
	public void LoadInterstitialAd (bool value) {
		System.Console.WriteLine("ad: interstitial loaded (" + value + ")");
	}
	public void ShowInterstitialAd () {
		System.Console.WriteLine("ad: interstitial shown");
	}
}
