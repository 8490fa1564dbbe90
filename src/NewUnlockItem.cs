/*
 * Binds an unlock item's price text and purchase callbacks. Each setup method stores the in-game
 * purchase handler that BuyItem later calls, and also wires either a watch-ad button or a
 * real-money button.
 */
using UnityEngine;
using PokerPromotSystem;
using DarkTonic.MasterAudio;
using UnityEngine.UI;

public class NewUnlockItem : MonoBehaviour 
{

    public Text MoneyText;
    public RewardWatchAdButton watchbutton;
    public RealMoneyBuyButton realmoneybutton;
    public System.Action buyAction;
    public string UIAnimationName = "ItemUnlock";
    public string RealUIAnimationName = "SceneRealBuy";


    /// <summary>
    /// Runs the handler stored by the last SetMoneyButton or SetRealMoneyButton call.
    /// </summary>
    public void BuyItem()
    {
        buyAction();

    }

    public void SetMoneyButton(string money, System.Action buyevent, System.Action watchevent)
    {
       
        MoneyText.text = money;
        buyAction = buyevent;
        // A tap asks SDKManager for a reward ad, and watchevent is given to the button as its
        // finish action.
        watchbutton.availableActionButton = OnWatchVideo;
        watchbutton.finishWatchAdAction = watchevent;
    }

    private void OnWatchVideo(RewardWatchAdButton target)
    {
        SDKManager.Instance().WatchRewardAd(target);
    }

    public void SetRealMoneyButton(string money, string key, string realmoney, System.Action buyevent, System.Action realbuy)
    {
        MoneyText.text = money;
        buyAction = buyevent;
        realmoneybutton.SetButtonInfo(realmoney, key, realbuy);
    }


    public void HideButton()
    {
    }
}
