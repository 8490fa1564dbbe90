/*
 * A collectible that spins while on screen and near the player, and is consumed once when the
 * player enters its trigger. Update finds the player through CarParkGameRule.single.
 * OnTriggerEnter shows the effect object, destroys the item and posts an "EatItem" notification.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public enum EatItemType
{
    item1,
    item2,
    item3,
    item4,
    item5,
    item6,
    Num,
}

public class EatItem : MonoBehaviour
{
    public bool hasEat = false;
    public bool visible = false;

    public EatItemType itemType;

    public  GameObject effectItem;
    public string postMessage = string.Empty;
    public string eatSound = string.Empty;
    public float rotationSpeed = 300f;
    public float rotationMaxDistance = 50f;

    private Transform target = null;

    void Start()
    {
    }

    void Update()
    {
        if (visible)
        {
            if (target == null && CarParkGameRule.single != null)
            {
                target = CarParkGameRule.single.player.transform;
            }

            if (target == null)
            {
                return;
            }

            // Only the z gap counts: with the default of 50, an item 60 units ahead stops spinning
            // whatever its x or y.
            if (Mathf.Abs(transform.position.z - target.position.z) > rotationMaxDistance)
            {
                return;
            }

            transform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
        }

    }

    void OnBecameVisible()
    {
        visible = true;
    }

    void OnBecameInvisible()
    {
        visible = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (CarParkGameRule.single == null || hasEat || CarParkGameRule.single.isFail)
        {
            return;
        }

        if (other.gameObject.tag == "Player")
        {
            // Set first so any further trigger before destruction is ignored.
            hasEat = true;


			if (effectItem != null)
			{
				// Moved to the item's parent so the effect outlives the destroyed item.
				effectItem.transform.parent = this.transform.parent;
				effectItem.SetActive (true);
			}

            Destroy(gameObject);

            // Destroy takes effect at the end of the frame, so these calls still run.
            NotificationCenter.DefaultCenter.PostNotification(this, "EatItem");
            MasterAudio.PlaySound("EatStar");
        }
    }
}
