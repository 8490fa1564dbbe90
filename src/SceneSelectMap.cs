/*
 * One tile of the scene list. InitData stores its record and index, and StartSelect saves the
 * record's Key as the user's current scene, then asks the shared SceneManage to update the
 * selection state.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

public class SceneSelectMap : MonoBehaviour
{
    public GDESceneDataData nowScene;
    public int nowIndex;
    public Image SelectImage;
    public UIAnimation SelectAniamtion;
    public RevisePosition revisePosition;
    public SceneManage manage;

    public void InitData(GDESceneDataData data, int index)
    {
        nowScene = data;
        nowIndex = index;
    }

    // Also the tile's click.
    public void StartSelect()
    {
        Main.Sington().GetUserData().nowScene = nowScene.Key;
        manage.CheckSceleState(this);
    }
}
