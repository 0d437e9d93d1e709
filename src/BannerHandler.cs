/*
 * Shows banner 0 at start, only when BannerDisplay equals 1.
 */
using UnityEngine;

public class BannerHandler : MonoBehaviour
{
    public int BannerDisplay;

    void Start()
    {
        if (BannerDisplay == 1)
        {
            ConsoliAds.Instance.ShowBanner(0);
        }
    }
}
