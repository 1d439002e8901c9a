/*
 * Shows a banner at the bottom of the screen, either full width or small, and can hide it. It also
 * loads a full-screen ad that shows itself as soon as it has loaded. Each new banner destroys the
 * previous one first, and Start keeps the object alive across scene loads.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Ads for every scene, found with FindObjectOfType. It survives scene loads, as MenuSound does.
/// </summary>
public class AdMob : MonoBehaviour {
	public string BannerId;
	public string InterstitialId;

	public BannerView banner;
	public InterstitialAd interstitial;

	void Start () {
		DontDestroyOnLoad(this);
	}

	//画面下にバナー広告を表示
	public void BannerDownAddOn() {
		ShowBanner(AdSize.SmartBanner);
	}

	//画面下に小さいバナー広告を表示
	public void BannerDownSmallAddOn() {
		ShowBanner(AdSize.Banner);
	}

	//バナー広告を消す
	public void BannerUpAddOff() {
		if( banner != null ) {
			banner.Hide();
		}
	}

	//全画面広告を表示
	public void FullScreenAddOn() {
		interstitial = new InterstitialAd(InterstitialId);
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	void ShowBanner(AdSize size) {
		if( banner != null ) {
			banner.Destroy();
		}
		banner = new BannerView(BannerId, size, AdPosition.Bottom);
		banner.LoadAd(new AdRequest.Builder().Build());
	}

	void HandleInterstitialLoaded(object sender, EventArgs args) {
		interstitial.Show();
	}
}
