using UnityEngine;
using DG.Tweening;

public class RevisePosition : MonoBehaviour
{
    public float reviseTime = 0.3f;
    public Vector2 reviseDistance = new Vector2(100, 0);

    // Moves to origin, or beside a chosen tile, pushed away from it by the chosen tile's reviseDistance.
    public void StartRevise(Vector2 origin, RevisePosition chosen, bool isAfter)
    {
        if (chosen != null)
        {
            origin = isAfter ? origin + chosen.reviseDistance : origin - chosen.reviseDistance;
        }
        GetComponent<RectTransform>().DOAnchorPos(origin, reviseTime);
    }
}
