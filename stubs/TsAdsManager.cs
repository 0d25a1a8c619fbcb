// Stand-in for the ad manager (ad and rating services), which can't be had here: each call prints
// its name and shows nothing.
using UnityEngine;

public static class TsAdsManager
{
	public static void ShowAdmobInterstitial() { Debug.Log("TsAdsManager.ShowAdmobInterstitial"); }
	public static void InitializeAdmobInterstitial() { Debug.Log("TsAdsManager.InitializeAdmobInterstitial"); }
	public static void ShowChartboost() { Debug.Log("TsAdsManager.ShowChartboost"); }
	public static void ShowUnityAd() { Debug.Log("TsAdsManager.ShowUnityAd"); }
	public static void RateUs() { Debug.Log("TsAdsManager.RateUs"); }
	public static void LoadMoreFun() { Debug.Log("TsAdsManager.LoadMoreFun"); }
}
