using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour
{
    public static AdmobInterstitial Instance { get; private set; }

    public enum Action { ShowOrLoad, OnlyLoad }

    private static string adUnitId = "YOUR_ADMOB_AD_UNIT_ID";

    private InterstitialAd interstitial;

    void Awake()
    {
        //make this object persist through scene changes
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        if (!string.IsNullOrEmpty(adUnitId))
        {
            // Initialize an InterstitialAd.
            interstitial = new InterstitialAd(adUnitId);
        }
    }

    public void ShowOrLoad(Action action)
    {
        if (GameManager.Instance.GetNoAds() || interstitial == null)
        {
            return;
        }

        if (action == Action.ShowOrLoad && interstitial.IsLoaded())
        {
            // Show interstitial.
            interstitial.Show();
        }
        else
        {
            Load();
        }
    }

    private void Load()
    {
        // Don't act if we don't have interstitial object
        if (GameManager.Instance.GetNoAds() || interstitial == null)
        {
            return;
        }

        // Load the interstitial with the request.
        AdRequest request = new AdRequest.Builder().Build();

        interstitial.LoadAd(request);
    }
}
