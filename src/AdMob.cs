/*
 * Initializes the Mobile Ads SDK with an app ID and loads one smart banner at the bottom of the
 * screen; the static ad_check flag limits this to the first Start call per run.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class AdMob : MonoBehaviour {

    private void Start()
    {

        // ad_check is shared by every AdMob instance, so later instances skip initialization.
        if(ad_check == 0)
        {
            string appId = "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX";
            MobileAds.Initialize(appId);
            
            this.RequestBanner();

            ad_check = 1;

        }
    }

    private void RequestBanner()
    {
        string adUnitID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        // バナー広告インスタンス　バナーサイズ　下部に表示を指定して生成する。
        BannerView bannerView = new BannerView(adUnitID, AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();

        // リクエストを送信。
        bannerView.LoadAd(request);


    }


    /// <summary>
    /// Static, so the value stays at 1 across scene loads until the app restarts.
    /// </summary>
    public static int ad_check = 0;
}
