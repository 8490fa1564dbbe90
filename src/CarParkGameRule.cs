/*
 * A game-rule holder whose Awake publishes the latest instance as single, along with the player
 * object and a failure flag.
 */
using UnityEngine;

public class CarParkGameRule : MonoBehaviour
{
    public static CarParkGameRule single;
    public GameObject player;
    public bool isFail = false;

    void Awake()
    {
        single = this;
    }
}
