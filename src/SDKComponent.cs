using UnityEngine;

public class SDKComponent : MonoBehaviour
{
    // Called back by the SDK when a rewarded ad has been watched to the end.
    public virtual void OnRewardAdCompleted()
    {
    }
}
