using UnityEngine;

public class ShowNativeAds : MonoBehaviour
{
    /// <summary>
    /// Shows the native ad every time this object is enabled, not just the first time.
    /// </summary>
    void OnEnable()
    {
        ConsoliAds.Instance.ShowNativeAd();
    }

    // Update is called once per frame
    void Update()
    {

    }

}
