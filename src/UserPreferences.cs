/*
 * Chooses one of six named profiles and copies that profile's ad network ids and store links into
 * public static fields that other classes, such as AdsNetwork, read. Each profile's values live in
 * private instance fields whose names end in the profile key. Awake stores a fixed key under the
 * PlayerPrefs entry "UserPref", reads it back, and passes it to SetAdIds and SetStoreLinks, whose
 * switches copy the matching fields. A key that matches no case leaves every static at its
 * previous value, which is an empty string when the app starts.
 */
using UnityEngine;

public class UserPreferences : MonoBehaviour
{

	/// <summary>
	/// These statics are the values the rest of the game reads; they start empty and are
	/// overwritten only by SetAdIds and SetStoreLinks. AdsNetwork.Start reads the ad ids, so they
	/// must be set before it runs.
	/// </summary>
	public static string unityGameId = string.Empty;

	public static string admobBannerId = string.Empty;
	public static string admobInterstitialId = string.Empty;

	public static string chartboostAppId = string.Empty;
	public static string chartboostAppSignature = string.Empty;

	/// <summary>
	/// Only three of the six profiles have AdColony ids, and only their cases assign these two
	/// fields; the other profiles leave them as they were, empty on a fresh start, and AdsNetwork
	/// then configures AdColony with those values.
	/// </summary>
	public static string adcolonyAppId = string.Empty;
    public static string adcolonyZoneId = string.Empty;

	/// <summary>
	/// Set by SetStoreLinks from the matching profile; like the ids, they stay empty if the stored
	/// key matches no profile.
	/// </summary>
	public static string moreAppsLink = string.Empty;
	public static string rateUsLink = string.Empty;

    /// <summary>
    /// Profile fields follow the pattern value_platform_profile key; the switches in SetAdIds and
    /// SetStoreLinks match on the key and copy the _Android_ set into the statics above.
    /// </summary>
    private string unityGameId_Android_SYTARA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_SYTARA = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_SYTARA = "YOUR_ADMOB_INTERSTITIAL_ID";

    private string chartboostAppId_Android_SYTARA = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_SYTARA = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string unityGameId_iOS_SYTARA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_iOS_SYTARA = string.Empty;
    private string admobInterstitialId_iOS_SYTARA = string.Empty;

    private string chartboostAppId_iOS_SYTARA = string.Empty;
    private string chartboostAppSignature_iOS_SYTARA = string.Empty;

    /// <summary>
    /// SetStoreLinks copies this Android pair into moreAppsLink and rateUsLink when this profile is
    /// selected.
    /// </summary>
    private string moreAppsLink_Android_SYTARA = "https://play.google.com/store/apps/developer?id=Sample+Publisher+One";
    private string rateUsLink_Android_SYTARA = "https://play.google.com/store/apps/details?id=com.example.game.one";

    private string moreAppsLink_iOS_SYTARA = string.Empty;
    private string rateUsLink_iOS_SYTARA = string.Empty;

    private string unityGameId_Android_SA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_SA = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_SA = "YOUR_ADMOB_INTERSTITIAL_ID";

    private string chartboostAppId_Android_SA = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_SA = "YOUR_CHARTBOOST_APP_SIGNATURE";

    /// <summary>
    /// This profile carries an AdColony app and zone id pair, which its case in SetAdIds copies, so
    /// choosing it also gives AdsNetwork AdColony ids.
    /// </summary>
    private string adcolonyAppId_Android_SA = "YOUR_ADCOLONY_APP_ID";
    private string adColonyZoneId_Android_SA = "YOUR_ADCOLONY_ZONE_ID";

    private string unityGameId_iOS_SA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_iOS_SA = string.Empty;
    private string admobInterstitialId_iOS_SA = string.Empty;

    private string chartboostAppId_iOS_SA = string.Empty;
    private string chartboostAppSignature_iOS_SA = string.Empty;

    private string moreAppsLink_Android_SA = "https://play.google.com/store/apps/developer?id=Sample+Publisher+Two";
    private string rateUsLink_Android_SA = "https://play.google.com/store/apps/details?id=com.example.game.two";

    private string moreAppsLink_iOS_SA = string.Empty;
    private string rateUsLink_iOS_SA = string.Empty;

    private string unityGameId_Android_DORMENO = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_DORMENO = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_DORMENO = "YOUR_ADMOB_INTERSTITIAL_ID";

    private string chartboostAppId_Android_DORMENO = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_DORMENO = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string unityGameId_iOS_DORMENO = string.Empty;
    private string admobBannerId_iOS_DORMENO = string.Empty;
    private string admobInterstitialId_iOS_DORMENO = string.Empty;

    private string chartboostAppId_iOS_DORMENO = string.Empty;
    private string chartboostAppSignature_iOS_DORMENO = string.Empty;

    private string moreAppsLink_Android_DORMENO = "https://play.google.com/store/apps/developer?id=Sample+Publisher+Three";
    private string rateUsLink_Android_DORMENO = "https://play.google.com/store/apps/details?id=com.example.game.three";

    private string moreAppsLink_iOS_DORMENO = string.Empty;
    private string rateUsLink_iOS_DORMENO = string.Empty;

    private string unityGameId_Android_GT = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_GT = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_GT = "YOUR_ADMOB_INTERSTITIAL_ID";

    private string chartboostAppId_Android_GT = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_GT = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string unityGameId_iOS_GT = string.Empty;
    private string admobBannerId_iOS_GT = string.Empty;
    private string admobInterstitialId_iOS_GT = string.Empty;

    private string chartboostAppId_iOS_GT = string.Empty;
    private string chartboostAppSignature_iOS_GT = string.Empty;

    private string moreAppsLink_Android_GT = "https://play.google.com/store/apps/developer?id=Sample+Publisher+Four";
    private string rateUsLink_Android_GT = "https://play.google.com/store/apps/details?id=com.example.game.four";

    private string moreAppsLink_iOS_GT = string.Empty;
    private string rateUsLink_iOS_GT = string.Empty;

    private string unityGameId_Android_NORSAZA = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_NORSAZA = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_NORSAZA = "YOUR_ADMOB_INTERSTITIAL_ID";

    private string chartboostAppId_Android_NORSAZA = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_NORSAZA = "YOUR_CHARTBOOST_APP_SIGNATURE";

    /// <summary>
    /// As with the earlier AdColony pair, the matching case copies these two fields into
    /// adcolonyAppId and adcolonyZoneId.
    /// </summary>
    private string adcolonyAppId_Android_NORSAZA = "YOUR_ADCOLONY_APP_ID";
    private string adColonyZoneId_Android_NORSAZA = "YOUR_ADCOLONY_ZONE_ID";

    private string unityGameId_iOS_NORSAZA = string.Empty;
    private string admobBannerId_iOS_NORSAZA = string.Empty;
    private string admobInterstitialId_iOS_NORSAZA = string.Empty;

    private string chartboostAppId_iOS_NORSAZA = string.Empty;
    private string chartboostAppSignature_iOS_NORSAZA = string.Empty;

    private string moreAppsLink_Android_NORSAZA = "https://play.google.com/store/apps/developer?id=Sample+Publisher+Five";
    private string rateUsLink_Android_NORSAZA = "https://play.google.com/store/apps/details?id=com.example.game.five";

    private string moreAppsLink_iOS_NORSAZA = string.Empty;
    private string rateUsLink_iOS_NORSAZA = string.Empty;

    private string unityGameId_Android_IG = "YOUR_UNITY_GAME_ID";
    private string admobBannerId_Android_IG = "YOUR_ADMOB_BANNER_ID";
    private string admobInterstitialId_Android_IG = "YOUR_ADMOB_INTERSTITIAL_ID";

    private string chartboostAppId_Android_IG = "YOUR_CHARTBOOST_APP_ID";
    private string chartboostAppSignature_Android_IG = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private string adcolonyAppId_Android_IG = "YOUR_ADCOLONY_APP_ID";
    private string adColonyZoneId_Android_IG = "YOUR_ADCOLONY_ZONE_ID";

    private string unityGameId_iOS_IG = string.Empty;
    private string admobBannerId_iOS_IG = string.Empty;
    private string admobInterstitialId_iOS_IG = string.Empty;

    private string chartboostAppId_iOS_IG = string.Empty;
    private string chartboostAppSignature_iOS_IG = string.Empty;

    private string moreAppsLink_Android_IG = "https://play.google.com/store/apps/developer?id=Sample+Publisher+Six";
    private string rateUsLink_Android_IG = "https://play.google.com/store/apps/details?id=com.example.game.six";

    private string moreAppsLink_iOS_IG = string.Empty;
    private string rateUsLink_iOS_IG = string.Empty;

    /// <summary>
    /// The key is written first and then read back for both lookups, so SetAdIds and SetStoreLinks
    /// see the same profile. Because the key is fixed here, every launch selects the same profile
    /// and overwrites whatever "UserPref" held before. This must finish before AdsNetwork.Start
    /// reads the statics, which Unity ensures for objects in the same loaded scene.
    /// </summary>
    private void Awake()
    {
        SetUserPreferences("DORMENO");
        SetAdIds(GetUserPreferences());
        SetStoreLinks(GetUserPreferences());
    }

    private void SetUserPreferences(string _user)
    {
        // PlayerPrefs keeps the value in memory and writes it to disk when the app quits or
        // PlayerPrefs.Save is called, so the key is also available to later reads.
        PlayerPrefs.SetString("UserPref", _user);
    }

    private string GetUserPreferences()
    {
        // Returns an empty string when "UserPref" was never set; that value matches no case in
        // either switch, so nothing is copied.
        return PlayerPrefs.GetString("UserPref", string.Empty);
    }

    /// <summary>
    /// Matching is exact and case-sensitive, and there is no default case, so an unknown key
    /// changes nothing. Three profiles assign five fields: the Unity id, two AdMob ids and two
    /// Chartboost values. The other three also assign both AdColony fields, seven in all. Example:
    /// "SA" sets unityGameId from unityGameId_Android_SA and adcolonyZoneId from
    /// adColonyZoneId_Android_SA.
    /// </summary>
    private void SetAdIds(string _userPref)
    {
        switch (_userPref)
        {
            case "SYTARA":
                unityGameId = unityGameId_Android_SYTARA;
                admobBannerId = admobBannerId_Android_SYTARA;
                admobInterstitialId = admobInterstitialId_Android_SYTARA;
                chartboostAppId = chartboostAppId_Android_SYTARA;
                chartboostAppSignature = chartboostAppSignature_Android_SYTARA;
                break;

            case "SA":
                unityGameId = unityGameId_Android_SA;
                admobBannerId = admobBannerId_Android_SA;
                admobInterstitialId = admobInterstitialId_Android_SA;
                chartboostAppId = chartboostAppId_Android_SA;
                chartboostAppSignature = chartboostAppSignature_Android_SA;
                adcolonyAppId = adcolonyAppId_Android_SA;
                adcolonyZoneId = adColonyZoneId_Android_SA;
                break;

            // Cases like this one have no AdColony entries, so they leave adcolonyAppId and
            // adcolonyZoneId untouched rather than clearing them.
            case "DORMENO":
                unityGameId = unityGameId_Android_DORMENO;
                admobBannerId = admobBannerId_Android_DORMENO;
                admobInterstitialId = admobInterstitialId_Android_DORMENO;
                chartboostAppId = chartboostAppId_Android_DORMENO;
                chartboostAppSignature = chartboostAppSignature_Android_DORMENO;
                break;

            case "GT":
                unityGameId = unityGameId_Android_GT;
                admobBannerId = admobBannerId_Android_GT;
                admobInterstitialId = admobInterstitialId_Android_GT;
                chartboostAppId = chartboostAppId_Android_GT;
                chartboostAppSignature = chartboostAppSignature_Android_GT;
                break;

            case "NORSAZA":
                unityGameId = unityGameId_Android_NORSAZA;
                admobBannerId = admobBannerId_Android_NORSAZA;
                admobInterstitialId = admobInterstitialId_Android_NORSAZA;
                chartboostAppId = chartboostAppId_Android_NORSAZA;
                chartboostAppSignature = chartboostAppSignature_Android_NORSAZA;
                adcolonyAppId = adcolonyAppId_Android_NORSAZA;
                adcolonyZoneId = adColonyZoneId_Android_NORSAZA;
                break;

            case "IG":
                unityGameId = unityGameId_Android_IG;
                admobBannerId = admobBannerId_Android_IG;
                admobInterstitialId = admobInterstitialId_Android_IG;
                chartboostAppId = chartboostAppId_Android_IG;
                chartboostAppSignature = chartboostAppSignature_Android_IG;
                adcolonyAppId = adcolonyAppId_Android_IG;
                adcolonyZoneId = adColonyZoneId_Android_IG;
                break;
        }
    }

    /// <summary>
    /// Uses the same keys as SetAdIds, so a new profile needs a case in both switches; otherwise
    /// its ids load without store links or its links load without ids.
    /// </summary>
    private void SetStoreLinks(string _userPref)
    {
        switch (_userPref)
        {
            case "SYTARA":
                moreAppsLink = moreAppsLink_Android_SYTARA;
                rateUsLink = rateUsLink_Android_SYTARA;
                break;

            case "SA":
                moreAppsLink = moreAppsLink_Android_SA;
                rateUsLink = rateUsLink_Android_SA;
                break;

            case "DORMENO":
                moreAppsLink = moreAppsLink_Android_DORMENO;
                rateUsLink = rateUsLink_Android_DORMENO;
                break;

            case "GT":
                moreAppsLink = moreAppsLink_Android_GT;
                rateUsLink = rateUsLink_Android_GT;
                break;

            case "NORSAZA":
                moreAppsLink = moreAppsLink_Android_NORSAZA;
                rateUsLink = rateUsLink_Android_NORSAZA;
                break;

            case "IG":
                moreAppsLink = moreAppsLink_Android_IG;
                rateUsLink = rateUsLink_Android_IG;
                break;
        }
    }
}
