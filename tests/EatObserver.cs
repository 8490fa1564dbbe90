using UnityEngine;

// Observes the "EatItem" notification, as a score counter in a scene would.
public class EatObserver : MonoBehaviour
{
    public Component sender;

    void EatItem(Component item)
    {
        sender = item;
    }
}
