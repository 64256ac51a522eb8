// Stand-in for the ads service, not the service: showing an ad prints a line.
using System;

public class UnityAdsManager
{
    public static readonly UnityAdsManager Instance = new UnityAdsManager();
    public void ShowInterstitialAds() => Console.WriteLine("Ads ShowInterstitialAds");
}
