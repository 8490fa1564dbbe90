/*
 * Passes a click, with itself, to availableActionButton, and passes an SDK reward completion to
 * finishWatchAdAction; both delegates must be set before use.
 */
using UnityEngine;

public class RewardWatchAdButton : SDKComponent
{
    public System.Action<RewardWatchAdButton> availableActionButton;
    public System.Action finishWatchAdAction;

    public void OnClickWatchVideo()
    {
        availableActionButton(this);
    }

    override public void OnRewardAdCompleted()
    {
        finishWatchAdAction();
    }
}
