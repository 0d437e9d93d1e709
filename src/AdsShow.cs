/*
 * Shows interstitial ad ADNumber once, when this object starts.
 */
using UnityEngine;

public class AdsShow : MonoBehaviour
{
    public int ADNumber;
    void Start()
    {
        ConsoliAds.Instance.ShowInterstitial(ADNumber);

    }

}
