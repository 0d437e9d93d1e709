// Stand-in for the ConsoliAds ad SDK, which is not rebuilt here: each call writes one line that says
// which ad it would show or load, and its number.
using UnityEngine;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void ShowInterstitial(int sceneIndex) => Debug.Log("Ad: interstitial " + sceneIndex);

    public void LoadNativeAd(int sceneIndex) => Debug.Log("Ad: load native ad " + sceneIndex);

    public void ShowNativeAd() => Debug.Log("Ad: native ad");

    public void ShowBanner(int sceneIndex) => Debug.Log("Ad: banner " + sceneIndex);
}
