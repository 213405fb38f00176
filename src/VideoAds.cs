/*
 * Manages rewarded video ads through Unity Ads and AdColony, keeping static flags so state set in
 * one scene carries into others. Start fills the IDs, initializes Unity Ads in the "welvobex"
 * scene, and in "Bazar" may hide the reward button. Update polls until Unity Ads is ready and then
 * shows the button. A finished Unity ad goes to AdCallbackhandler, which bumps the Ad_heal
 * counter, unlocks achievements, logs analytics, resets the hammer through the HUD and grants 100
 * bananas with an animation. AdColony availability only sets AdColonyLoading, which blocks the
 * Update path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;



public class VideoAds : MonoBehaviour {


    /// <summary>
    /// Static so the value survives scene loads; it is set once initialization is requested and
    /// read by Update.
    /// </summary>
    public static bool UnityLoading;
    public static float UnityCount;

    /// <summary>
    /// While true, Update will not show the reward button; it is set by AdColony availability and
    /// reset in the welvobex scene.
    /// </summary>
    public static bool AdColonyLoading;
    public static float AdColonyCount;

    [SerializeField]
    private string UnityAppId;
    private string AdColonyappId;

    public static string zoneIdKey;

    public static bool PublicidadeJaDeuUmaVez;

    public GameObject BlackSmithPublicidadeRewardButton;

    public MiniPlusBananas Plusanim;

    // Use this for initialization
    void Start () {
        // Runs first so UnityAppId is populated before UnityCallAds passes it to
        // Advertisement.Initialize.
        ConfigureZoneString();

        // Ads are only initialised in the "welvobex" scene; other scenes rely on the static flags
        // already set there.
        if (SceneManager.GetActiveScene().name == "welvobex") {
            UnityCallAds();
            AdColonyLoading = false;
            AdColonyCount = 30;
        }

        if (SceneManager.GetActiveScene().name == "Bazar") {
            if (AdColony.IsVideoAvailable(zoneIdKey) || (Advertisement.isSupported && Advertisement.IsReady())) {
                if (SceneManager.GetActiveScene().name != "Bazar")
                {
                    enabled = false;
                }
            } else {
                // The button is hidden only when neither network has a video ready and
                // PublicidadeJaDeuUmaVez is set.
                if (PublicidadeJaDeuUmaVez) {
                    ButtonRewardDesappear();
                }
            }
        }

    }

    public void ConfigureZoneString() {
        UnityAppId = "YOUR_UNITY_ADS_GAME_ID";
        AdColonyappId = "YOUR_ADCOLONY_APP_ID";
        zoneIdKey = "YOUR_ADCOLONY_ZONE_ID";
    }

    void Update() {
        // Polled every frame because readiness arrives some time after Initialize. Outside Bazar
        // the component disables itself once ready, while in Bazar it keeps running and
        // re-activating the button.
        if (UnityLoading && !AdColonyLoading && Advertisement.isSupported && Advertisement.IsReady()) {
            ButtonRewardAppear();
            if (SceneManager.GetActiveScene().name != "Bazar") {
                enabled = false;
            }
        }
    }

    public void UnityCallAds() {
        Advertisement.Initialize(UnityAppId, false);
        UnityLoading = true;
    }

    public void ShowUnityAd() {
        var options = new ShowOptions { resultCallback = AdCallbackhandler };
        // A null placement id uses the default placement, and the result is delivered to
        // AdCallbackhandler.
        Advertisement.Show(null, options);
        
    }

    void AdCallbackhandler(ShowResult result) {
        // Only Finished grants a reward; any other result leaves the switch without effect.
        switch (result) {
            case ShowResult.Finished:

                // The counter is incremented before the thresholds are checked. The first finished
                // ad (0 to 1) unlocks achievement_ad_heal, the tenth (9 to 10) unlocks the second,
                // and later ads resend both.
                PlayerPrefs.SetInt("Ad_heal", PlayerPrefs.GetInt("Ad_heal", 0) + 1);

                if (PlayerPrefs.GetInt("Ad_heal", 0) >= 1) {
                    MiniAchievements.DoAchievement("achievement_ad_heal");
                }
                if (PlayerPrefs.GetInt("Ad_heal", 0) >= 10) {
                    MiniAchievements.DoAchievement("achievement_love_to_ad_heals");
                }

                
                Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object>
                {
                    { "counting", "Video Heal" }
                 });

                // The flag chooses the Method label and is cleared afterwards, so only the first
                // video after the no-net message is tagged that way.
                if (PlayerPrefs.GetInt("PlayerSawNoNetMessage", 0) == 1) {
                    Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object>
                    {
                    { "Method", "Video Heal After No Net" }
                    });
                } else {
                    Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object>
                    {
                    { "Method", "Video Heal" }
                    });
                }

                PlayerPrefs.SetInt("PlayerSawNoNetMessage", 0);
                

                // Requires a HUDS object carrying an oClick component in the active scene.
                GameObject.Find("HUDS").GetComponent<oClick>().Video.ButtonRewardDesappear();

                GameObject.Find("HUDS").GetComponent<oClick>().TheHUDManager.ResetHammerEx();
               
                // The animation is primed with the balance before the grant and the 100 to add,
                // then enabled. The stored total is updated right after, so 250 becomes 350.
                Plusanim.counter = 0;
                Plusanim.CurrentBananas = PlayerPrefs.GetInt("TotalBananas", 0);
                Plusanim.Plusbananasvalue = 100;
                Plusanim.enabled = true;

                PlayerPrefs.SetInt("TotalBananas", (PlayerPrefs.GetInt("TotalBananas", 0) + 100));
                
                break;
        }
    }

    IEnumerator WaitForAd() {
        // Saves the time scale and freezes the game while an ad shows, restoring the saved value
        // once Advertisement.isShowing turns false. The one-frame yield lets the ad start before
        // polling.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;
        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
    }

    public void AdColonyCallAds() {
        // Registers for availability changes and also applies the current state at once, so a
        // video that is already available is counted without waiting for a change event.
        ADCAdManager.AddOnAdAvailabilityChangeMethod(OnAvailabilityChange);
        UpdateReadyTexture(AdColony.IsVideoAvailable(zoneIdKey));
    }

    public void UpdateReadyTexture(bool availability) {
        
            // Only a true value sets the flag; a later false does not clear it.
            if (availability) {
                AdColonyLoading = true;
            }
        }

    public void OnAvailabilityChange(bool availability, string zone){
        // Events for other zones are ignored.
        if (zoneIdKey == zone)
            UpdateReadyTexture(availability);
    }

    public void ButtonRewardDesappear() {
        BlackSmithPublicidadeRewardButton.SetActive(false);
    }

    public void ButtonRewardAppear() {
        // Showing is limited to Bazar, while ButtonRewardDesappear hides the button in any scene.
        if (SceneManager.GetActiveScene().name == "Bazar")
        {
            BlackSmithPublicidadeRewardButton.SetActive(true);
        }
    }

}
