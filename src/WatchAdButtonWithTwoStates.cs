/*
 * Shows one of two GameObjects depending on whether a rewarded ad is ready, polling SDKManager
 * every frame. preAdStateFalg holds the last state applied, so the objects are switched only on a
 * change. A click either asks for the ad or fires onNoAvailable, and a finished ad fires OnReward.
 */
using UnityEngine;
using UnityEngine.Events ;

public class WatchAdButtonWithTwoStates : SDKComponent
{
	public bool adStateFlag ;
	public bool preAdStateFalg = true ;

	[System.Serializable]
	public class WatchAdButton : UnityEvent
	{
		
	}

	public GameObject availableObject ;

	public GameObject noAvailableObject ;

	public WatchAdButton onNoAvailable = new WatchAdButton() ;

	public WatchAdButton OnReward = new WatchAdButton () ;

	void Awake()
	{
		SetAdState();
	}

	void Update()
	{
		CheckVidwoAdPreloadState () ;
	}

	[ContextMenu("CheckVidwoAdPreloadState")]
	public void CheckVidwoAdPreloadState()
	{
		adStateFlag = SDKManager.Instance ().IsRewardAdReady () ;
		// Skipping SetAdState when nothing changed avoids calling SetActive every frame.
		if(preAdStateFalg != adStateFlag)
		{
			SetAdState() ;
		}
	}

	[ContextMenu("SetAdState")]
	public void SetAdState()
	{
		if(availableObject != null )
		{
			availableObject.gameObject.SetActive(adStateFlag) ;
		}

		if(noAvailableObject != null)
		{
			noAvailableObject.gameObject.SetActive(!adStateFlag) ;
		}
		preAdStateFalg = adStateFlag ;
	}

	public void OnClickWatchVideo()
	{
		// Uses the value from the last poll rather than asking the SDK again.
		if(adStateFlag)
		{
			SDKManager.Instance().WatchRewardAd(this);
		}else
		{
			if(onNoAvailable != null)
				onNoAvailable.Invoke();
		}
	
	}

	public void ShowNoAdAvailableDialog()
	{
		InfoWindowsCtrl.AddInfo(gameObject, "No Ad Available \nPLEASE CHECK YOUR INTERNET CONNECTION.", string.Empty, true, string.Empty );
	}

	override public void OnRewardAdCompleted()
	{
		if(OnReward != null)
			OnReward.Invoke();
	}

}
