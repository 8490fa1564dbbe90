// Plain stand-in for the DOTween plug-in: a delayed call runs, and a tween jumps to its end value, once
// its time has passed on the stand-in engine's frame loop; there are no frames in between.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOVirtual
    {
        public static void DelayedCall(float delay, System.Action callback) { Engine.After(delay, callback); }
    }

    public static class RectTransformTweens
    {
        public static void DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            Engine.After(duration, () => target.anchoredPosition = endValue);
        }
    }
}
