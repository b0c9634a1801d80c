/*
 * On Start registers itself statically and initializes Unity Ads; ShowAds then shows a video.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
    public static UnityAds unityads;

    void Start()
    {
        unityads = this;
        Advertisement.Initialize(AdsIds.unityId);
    }

    public void ShowAds()
    {
        Advertisement.Show();
    }
}
