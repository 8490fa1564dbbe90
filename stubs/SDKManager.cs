// Plain stand-in for the ad and store SDKs, which are not rebuilt: an ad is ready only while
// rewardAdReady is set, and a purchase answers unpaid unless a test sets purchasePaid.
using UnityEngine;

public class SDKManager
{
    static SDKManager instance;
    public bool rewardAdReady;
    public bool purchasePaid;

    public static SDKManager Instance()
    {
        if (instance == null) instance = new SDKManager();
        return instance;
    }

    public bool IsRewardAdReady() { return rewardAdReady; }

    public void WatchRewardAd(SDKComponent target)
    {
        if (rewardAdReady) target.OnRewardAdCompleted();
    }

    public void BuyProduct(string key, System.Action paid)
    {
        Debug.Log("SDKManager: buy " + key + (purchasePaid ? ": paid" : ": not paid"));
        if (purchasePaid) paid();
    }
}
