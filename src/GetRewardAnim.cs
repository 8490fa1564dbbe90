/*
 * Slides its object's RectTransform by moveDistance over animTime, from where it stands: by
 * default 100 units up over 1 second.
 */
using UnityEngine;
using DG.Tweening;

public class GetRewardAnim : MonoBehaviour
{
    public float animTime = 1f;
    public Vector2 moveDistance = new Vector2(0, 100);

    public void PlayAnim()
    {
        RectTransform rect = GetComponent<RectTransform>();
        rect.DOAnchorPos(rect.anchoredPosition + moveDistance, animTime);
    }
}
