/*
 * Rotates full-screen ads across AdMob, Heyzap, Unity Ads and Chartboost, and also shows AdMob
 * banners and Unity Ads rewarded videos. InitiateAds must run first, because it loads the saved
 * rotation slot and creates the AdMob object that ShowInterstitial uses. ShowAd picks a network by
 * slot and falls back to another network when one has nothing ready. It then saves the next slot
 * to PlayerPrefs, so the rotation carries over between sessions. Rewarded videos keep the caller's
 * callbacks in static fields until HandleShowResult routes the outcome to them.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;
using System;

public class AdsManager
{

    /// <summary>
    /// Set only by InitiateAds, and ShowInterstitial calls it directly, so any slot that reaches
    /// ShowInterstitial needs InitiateAds to have run first.
    /// </summary>
    private static Admob googleAd = null;

    private string ADMOB_ID_BANNER = "YOUR_ADMOB_BANNER_ID";
    private string ADMOB_ID_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";
    private string LEADBOLT_ID = "YOUR_LEADBOLT_ID";
    private string HeyzAp_ID = "YOUR_HEYZAP_PUBLISHER_ID";
    private string UNITY_APP_ID = "YOUR_UNITY_APP_ID";
    /// <summary>
    /// Current rotation slot, saved under AD_TO_SHOW; -1 means the next ShowAd call shows nothing
    /// and only advances to slot 0.
    /// </summary>
    static private int adToShow = -1;

    static private AdsManager instance;

    /// <summary>
    /// Gates initialisation, banners, hiding and ShowAd; IsReady and ShowRewardAd do not check it.
    /// </summary>
    static private bool isEnabled = true;

    /// <summary>
    /// Callbacks from the latest ShowRewardAd call; a new call replaces them, so only the most
    /// recent caller hears a result.
    /// </summary>
    static Action _handleFinished;
    static Action _handleFailed;
    static bool isInit;

    public static AdsManager GetInstance()
    {
        if (instance == null)
        {
            instance = new AdsManager();
        }

        return instance;
    }

    public void InitiateAds()
    {

        if (isInit)
        {

            return;
        }

        if (isEnabled)
        {
            // With nothing saved yet, the rotation starts at -1.
            adToShow = PlayerPrefs.GetInt("AD_TO_SHOW", -1);

            googleAd = Admob.Instance();

            googleAd.initAdmob(ADMOB_ID_BANNER, ADMOB_ID_INTERSTITIAL);

            Heyzap.HeyzapAds.Start(HeyzAp_ID, Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

            isInit = true;
        }      
    }

    public static void ShowBannerAd()
    {
        if (isEnabled)
        {
                // HideAdMobBanner removes the banner by this same defaultBanner name.
                Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }


    }

    /// <summary>
    /// Shows one full-screen ad from the network picked by adToShow and advances the slot. Slots run 0
    /// to 8; with the reset, -1 shows nothing and nine calls pass through every slot.
    /// </summary>
    public static void ShowAd()
    {


        if (isEnabled)
        {


            // Example: a stored 8 shows slot 8 and saves 9; the next call resets to -1, shows
            // nothing and saves 0, so one full cycle takes ten calls.
            if (adToShow > 8)
                adToShow = -1;

            if (adToShow == 0)
            {
                Heyzap.HZInterstitialAd.Show();

                Debug.Log("0.HZInterstitialAd.show ()");

            }
            else if (adToShow == 1)
            {
                ShowInterstitial();
            }
            else if (adToShow == 2)
            {
                ShowInterstitial();
            }
            else if (adToShow == 3)
            {
                // An empty placement checks Unity Ads' default placement; if that has nothing
                // loaded, Heyzap shows instead.
                if (Advertisement.IsReady(string.Empty))
                {
                    Advertisement.Show();
                }
                else
                {
                    Heyzap.HZInterstitialAd.Show();
                }
            }
            else if (adToShow == 4)
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                // Requests the next Chartboost interstitial right after showing, so a later slot 4
                // or a ShowInterstitial fallback can find one cached.
                ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
            }
            else if (adToShow == 5)
            {
                Heyzap.HZInterstitialAd.Show();
            }
            else if (adToShow == 6)
            {
                ShowInterstitial();

            }
            else if (adToShow == 7)
            {

                ShowInterstitial();

            }
            else if (adToShow == 8)
            {
                if (Advertisement.IsReady(string.Empty))
                {
                    Advertisement.Show();
                }
                else
                {
                    ShowInterstitial();
                }
            }

            // Advances even when the chosen network had nothing to show.
            adToShow++;
            PlayerPrefs.SetInt("AD_TO_SHOW", adToShow);
            // Writes the slot out straight away instead of waiting for a normal quit.
            PlayerPrefs.Save();


        }




    }

    public static void HideAdMobBanner()
    {
        if (isEnabled)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
    }


    /// <summary>
    /// Uses a loaded AdMob interstitial if one is ready; otherwise it starts an AdMob load for a
    /// later call and shows the first ready ad from Chartboost, then Unity Ads, with Heyzap shown
    /// unconditionally as the last resort.
    /// </summary>
    static private void ShowInterstitial()
    {
        if (googleAd.isInterstitialReady())
        {
            googleAd.showInterstitial();
        }
        else
        {
            googleAd.loadInterstitial();

            if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            }
            else if (Advertisement.IsReady(string.Empty))
            {
                Advertisement.Show();
            }
            else
            {
                Heyzap.HZInterstitialAd.Show();
            }
        }
    }


    public static void ShowRate()
    {
        Application.OpenURL("market://details?id=com.nordalin.BehindEnemyLine2");
    }

    public static void ShowMore()
    {
        ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
    }

    public static bool IsReady(string zoneID)
    {


        if (string.IsNullOrEmpty(zoneID))
        {
            // A null placement makes Unity Ads check its default placement, the same as
            // ShowRewardAd.
            zoneID = null;
        }
        return Advertisement.IsReady(zoneID);
    }

    public static void ShowRewardAd(string zoneID, Action handleFinished, Action handleFailed)
    {
        if (string.IsNullOrEmpty(zoneID))
        {
            zoneID = null;
        }

        // Stored before the readiness check, so they are replaced even when no ad shows.
        _handleFinished = handleFinished;
        _handleFailed = handleFailed;

        if (Advertisement.IsReady(zoneID))
        {
            Debug.Log("Showing ad now...");
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(zoneID, options);
        }
        else
        {
            // When the placement is not ready, neither callback runs, so the caller gets no
            // result.
            Debug.LogWarning(string.Format("Unable to show ad. The ad placement zone {0} is not ready.", (zoneID == null) ? "default" : zoneID));
        }
    }
    /// <summary>
    /// Finished calls the finished callback, while Skipped and Failed both call the failed one; a
    /// null callback is simply not called.
    /// </summary>
    static private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                if (_handleFinished != null)
                {
                    _handleFinished();
                }

                break;
            // A skip gives no reward and calls the failed callback.
            case ShowResult.Skipped:
                Debug.LogWarning("The ad was skipped before reaching the end.");
                if (_handleFailed != null)
                {
                    _handleFailed();
                }
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                if (_handleFailed != null)
                {
                    _handleFailed();
                }
                break;
        } // end switch
    }// end HandleShowResult
}
