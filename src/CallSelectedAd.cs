/*
 * Lets each instance pick one PerformThis entry in the inspector and branches on it in OnEnable,
 * so the choice is acted on every time the object is enabled, not only once at load.
 */
using UnityEngine;

public class CallSelectedAd : MonoBehaviour {
    public enum PerformThis {
        CallHeyzap, CallChartboost, CallLeadBolt, CallAdMobBanner, CallAdMobInterstitial, HideAdmobBanner, HideAdmobInterstitial
    }

    public PerformThis action;
    /// <summary>
    /// Static, so one value is shared by all instances and keeps its state across scene loads.
    /// </summary>
    public static bool showAdmobInterstitial = true;

    void Start() {

    }

    void Awake() {

    }

    void OnEnable()
    {
        switch (action) {
        case PerformThis.CallHeyzap:
            break;
        case PerformThis.CallChartboost:
            break;
        case PerformThis.CallLeadBolt:
            break;
        case PerformThis.CallAdMobBanner:
            break;
        case PerformThis.CallAdMobInterstitial:
            break;
        case PerformThis.HideAdmobBanner:
            break;
        case PerformThis.HideAdmobInterstitial:
            break;
        }
    }

        

    void Update() {

    }
}
