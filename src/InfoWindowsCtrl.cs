using UnityEngine;
using UnityEngine.UI;

public class InfoWindowsCtrl : MonoBehaviour
{
    public static InfoWindowsCtrl _instance;
    public GameObject window;
    public Text infoText;

    void Awake()
    {
        _instance = this;
    }

    // The window has only its text, so the title and button arguments go unused.
    public static void AddInfo(GameObject sender, string info, string title, bool showClose, string buttonText)
    {
        _instance.infoText.text = info;
        _instance.window.SetActive(true);
    }
}
