/*
 * Builds the scene selection list and moves the highlight between scenes. StartScene has the maker
 * spawn one object per SceneData record and registers each map with its index, then selects the
 * saved scene after a delay. CheckSceleState highlights the chosen map and has every map revise
 * its position against layout slots taken from the maker's spacing.
 */
using UnityEngine;
using System.Collections.Generic;


public class SceneManage : MonoBehaviour
{
    public List<SceneSelectMap> nowScenes = new List<SceneSelectMap>();

    public LevelListMaker maker;

    public SceneSelectMap lastMap = null;

    public RectTransform plane;

    public Sprite[] select;


    public void StartScene()
    {
        List<GameDataEditor.GDESceneDataData> sceneDatas = Main.Sington().GetAnyData<GameDataEditor.GDESceneDataData>("SceneData");
        List<GameObject> objs = maker.MakeList(sceneDatas.Count);
        for (int a = 0; a < objs.Count; ++a)
        {
            SetData(objs[a], sceneDatas[a], a);
        }
        // Invoke finds the method by its string name, so renaming SelectDefualtScene stops the
        // default selection without an error.
        Invoke("SelectDefualtScene", 0.1f);
    }

    private void SetData(GameObject obj, GameDataEditor.GDESceneDataData scenedata, int index)
    {
        SceneSelectMap map = obj.GetComponent<SceneSelectMap>();
        map.InitData(scenedata, index);
        nowScenes.Add(map);
    }

  
    private void SelectDefualtScene()
    {
        string nowscenekey = Main.Sington().GetUserData().nowScene;
        for (int a = 0; a < nowScenes.Count; ++a)
        {
            // If no map matches the saved key, nothing is selected.
            if (nowscenekey == nowScenes[a].nowScene.Key)  //시작 씬 설정
            {
                nowScenes[a].StartSelect();
                break;
            }
        }
    }







    void Update()
    {
    }






    public void CheckSceleState(SceneSelectMap map)
    {
        // Choosing the current map again does nothing, so its animation does not replay.
        if (lastMap == map) { return; }
        map.SelectAniamtion.Show();
        map.SelectImage.enabled = true;
        map.SelectImage.sprite = select[0];
        if (lastMap != null)
        {
            lastMap.SelectImage.enabled = false;
        }
       
        lastMap = map;

        for (int a = 0; a < nowScenes.Count; ++a)
        {
            // The chosen map gets null as its reference, and the flag tells each map whether it
            // comes after the chosen index.
            if (a != map.nowIndex)
            {
                nowScenes[a].revisePosition.StartRevise(GetOriginPosition(a), map.revisePosition, a > map.nowIndex);
            }
            else
            {
                nowScenes[a].revisePosition.StartRevise(GetOriginPosition(a), null, a > map.nowIndex);
            }
        }

    }


    public Vector2 GetOriginPosition(int index)
    {
        Vector2 dis = new Vector2(maker.tileXDistance, maker.tileYDistance);
        // For example, offset (10, 0), spacing (200, 0) and index 2 give (410, 0).
        dis = maker.positionOffset + dis * index;
        return dis;
    }


    public Vector2 GetSpaceing(int index, Vector2 targetpos)
    {
        Vector2 dis = new Vector2(maker.tileXDistance, maker.tileYDistance);
        dis = maker.positionOffset + dis * index;
        // The result is how far targetpos lies from that slot's layout position.
        return targetpos - dis;
    }


}
