// Stand-in for the AdMob ads and analytics plug-in on CAMERA_mascara: it shows no ad and sends
// no analytics; each message the editor sends it logs one line naming what was asked.
using UnityEngine;

public class AdMob : MonoBehaviour
{
    void showBanner() => Debug.Log("AdMob: banner");
    void showInterstitial() => Debug.Log("AdMob: interstitial");
    void sendAnalyticsGallery() => Debug.Log("AdMob: analytics gallery");
    void sendAnalyticsPhoto() => Debug.Log("AdMob: analytics photo");
    void sendAnalyticsSaveScreenshot() => Debug.Log("AdMob: analytics save screenshot");
    void sendAnalyticsShareFB() => Debug.Log("AdMob: analytics share Facebook");
    void sendAnalyticsShareScreehshot() => Debug.Log("AdMob: analytics share screenshot");
}
