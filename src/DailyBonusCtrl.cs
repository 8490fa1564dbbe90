/*
 * Tracks whether an ad can be watched; FreashInfo then shows either the get button or the watch-ad
 * button, never both.
 */
using UnityEngine;

public class DailyBonusCtrl : MonoBehaviour
{
    public GameObject getButton;
    public GameObject watchAdButton;
    public bool canWatchAD = false;

    public void CanWatchAD()
    {
        canWatchAD = true;
    }

    public void FreashInfo()
    {
        getButton.SetActive(!canWatchAD);
        watchAdButton.SetActive(canWatchAD);
    }
}
