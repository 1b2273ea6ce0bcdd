using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows a banner at the top of the screen for as long as this object exists.
/// </summary>
public class BannerAd : MonoBehaviour
{
    private BannerView bannerView;


    void Start()
    {
        MobileAds.Initialize("YOUR_ADMOB_APP_ID");
        RequestBanner();
    }
    private void RequestBanner()
    {
        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
        // create bannerview object 
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        // create adrequest
        AdRequest request = new AdRequest.Builder().Build();
        // load ad to bannerview
        bannerView.LoadAd(request);
    }
    /// <summary>
    /// Destroys the native banner view, which is not freed along with this object.
    /// </summary>
    void OnDestroy()
    {
        // destroy ads to free memory
        bannerView.Destroy();
    }
    // Update is called once per frame
    void Update()
    {
    }
}
