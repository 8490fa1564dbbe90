/*
 * A scene record holding only its Key, which selection saves as UserData.nowScene.
 */
namespace GameDataEditor
{
    public class GDESceneDataData
    {
        public string Key;
    }
}
