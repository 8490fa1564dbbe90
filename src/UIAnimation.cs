/*
 * Plays the showState state, "Show" by default, on its object's Animator.
 */
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public string showState = "Show";

    public void Show()
    {
        GetComponent<Animator>().Play(showState);
    }
}
