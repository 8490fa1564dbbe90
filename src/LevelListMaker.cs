/*
 * Clones tilePrefab count times under content and lays the copies out in a row.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelListMaker : MonoBehaviour
{
    public GameObject tilePrefab;
    public RectTransform content;
    public float tileXDistance = 200;
    public float tileYDistance = 0;
    public Vector2 positionOffset;

    public List<GameObject> MakeList(int count)
    {
        List<GameObject> objs = new List<GameObject>();
        for (int a = 0; a < count; ++a)
        {
            GameObject obj = GameObject.Instantiate(tilePrefab);
            obj.transform.parent = content;
            // Tile a lands at positionOffset + (tileXDistance, tileYDistance) × a. With the
            // defaults and a zero offset, a = 2 gives (400, 0), so three tiles sit at 0, 200 and
            // 400.
            obj.GetComponent<RectTransform>().anchoredPosition = positionOffset + new Vector2(tileXDistance, tileYDistance) * a;
            objs.Add(obj);
        }
        return objs;
    }
}
