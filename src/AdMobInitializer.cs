/*
 * Initializes Google Mobile Ads during Awake with the Inspector-set Android app ID.
 */
using UnityEngine;

public class AdMobInitializer : MonoBehaviour
{
    [SerializeField]
    string androidAppId;
    [SerializeField]
    string iosAppid;

    void Awake()
    {
        GoogleMobileAds.Api.MobileAds.Initialize(androidAppId);
    }
}
