/*
 * Forwards ad requests by method name to the current Android activity and keeps the results in
 * static flags that other code can read. The static wrappers for interstitials, banner show and
 * hide, reward-video availability and reward-video display all go through PozoviAktivnost, which
 * does nothing in the editor. Public instance methods such as OnAdAvailabilityChange and
 * UpdateCurrencyText set imaRewardVideo and odgledanVideo. OnVideoStarted and OnVideoFinished stop
 * and restart game time. OnApplicationPause counts resumes in PlayerPrefs and shows an
 * interstitial on every second resume while the "unlock_all" preference is still "nije".
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System;

public partial class AD_tools : MonoBehaviour {

  
    public static bool prikazan_splash_intetstitial = false;
    public GameObject videoZone;
    public string appVersion = "1.0";
    public string appId = "";
    public string zoneId = "";
    public static string admob_ulaz = "";
    public static string pozicija_za_reklamu = "";
    public static string aktivan_deo_igre = "splash";
    public int currencyAmount = 0;
   

    private static string p_adc_reward_video = "";
    
    public static string adc_adAppId = "";
    public static string adc_adUnitId = "";
    
    private static string adc_v4vc_zoneID = "";
    
    public static bool izadjiPosleReklame = false;
    public static bool cekajKesReklame = false;

    public static bool adc_init;
    public static bool reklamaUToku = false;

    private static bool tmprevVideo;

    /// <summary>
    /// Set only by OnAdAvailabilityChange; true means the zone "videoRevard" last reported an
    /// available ad.
    /// </summary>
    public static bool imaRewardVideo = false;
    /// <summary>
    /// Set only through NagradiOdgledanVideo, using the success flag passed in.
    /// </summary>
    public static bool odgledanVideo = false;
    

    void Start(){
       
        
    }

    public static void showInterstitial(String lokacija)
    {
        // The location string is passed as the single argument, so the Java method must accept one
        // string.
        PozoviAktivnost("showInterstitial", lokacija);
    }

    public static void ShowBanner()
    {
        PozoviAktivnost("ShowBanner");
    }

    public static void HideBanner()
    {
        PozoviAktivnost("HideBanner");
    }

    public static void DaLiImaVideo()
    {
        PozoviAktivnost("DaLiImaVideo");
    }

    public static void PrikaziRewardVideo()
    {
        PozoviAktivnost("PrikaziRewardVideo");
    }

    /// <summary>
    /// The ad networks are reached through the Android activity, as FlurryReklame reaches Flurry.
    /// </summary>
    static void PozoviAktivnost(string metod, params object[] argumenti)
    {
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // The Java method is looked up by name and argument count, so every wrapper's
                    // name must match an activity method exactly.
                    jo.Call(metod, argumenti);
                }
            }
        }
    }

    public void NagradiOdgledanVideo(bool Success)
    {
        odgledanVideo = Success;
    }


    public void OnAdAvailabilityChange(bool available, string zoneIdChanged)
    {
        Debug.Log("-----> OnAdAvailabilityChange:" + zoneIdChanged + ":" + available.ToString());
        // Any zone other than "videoRevard" clears the flag, even when it reports availability;
        // for example ("other", true) gives false.
        if (available == true && "videoRevard"==zoneIdChanged)
        {
            imaRewardVideo = true;
        }
        else
        {
            imaRewardVideo = false;
        }
    }



    public void UpdateCurrencyText(bool success, string currencyName, int currencyAwarded)
    {
        Debug.Log("-----> UpdateCurrencyText");
        // Only the success flag is kept; the currency name and amount are ignored.
        NagradiOdgledanVideo(success);
    }

    void OnVideoStarted()
    {
        
        Debug.Log("-----> OnVideoStarted");
        // A time scale of 0 stops time-scaled game updates while the video plays.
        Time.timeScale = 0;
    }

    void OnVideoFinished(bool ad_shown)
    {
        
        Debug.Log("-----> OnVideoFinished");
        // This always resets to 1, whatever the value was before the video and whatever ad_shown
        // is.
        Time.timeScale = 1f;
    }




    void OnEnable()
    {
      
    }


    void OnDisable()
    {
        
    }

    void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log("-----> OnApplicationPause");
        // A missing key reads as "nije", so ads run until some other value is saved.
        string unlock_all = PlayerPrefs.GetString("unlock_all", "nije");
        Debug.Log("OnApplicationPause:"+unlock_all);
        // A false pauseStatus means the app is resuming, so only resumes are counted.
        if (unlock_all.Equals("nije") && !pauseStatus)
        {
            int iCounterCBLogicPU = PlayerPrefs.GetInt("cbLogicPU", 0);
            iCounterCBLogicPU++;
            PlayerPrefs.SetInt("cbLogicPU", iCounterCBLogicPU);
                // The counter survives restarts; the first resume stores 1 and shows nothing, the
                // second stores 2 and shows an ad.
                if (iCounterCBLogicPU % 2 == 0)
                {
                    Debug.Log("Chartboost - OnResume");
                    AD_tools.showInterstitial("OnResume");
                }
        }
        else
        {
            
        }
        
    }
 
   

    

    /// <summary>
    /// Works like PozoviAktivnost but always calls "callFlurry_single" with the given string, and
    /// it also logs.
    /// </summary>
    public static void FlurryReklame(string nesto) {
        Debug.Log("-----> FlurryReklame");
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("callFlurry_single", nesto);
                }
            }
        }
   }
    
}
