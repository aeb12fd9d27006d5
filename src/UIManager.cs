using UnityEngine;

// The level menu; Levels are its 30 buttons.
public class UIManager : MonoBehaviour
{
    public static UIManager instance;
    public GameObject[] Levels;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        DataManager.OnStart(PlayerPrefs.GetInt("LevelCompleted") + 1);
    }
}
