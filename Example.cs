// The example: does the engine's part.
using UnityEngine;

public class Example
{
    public static void Main(string[] args)
    {
        // The menu is loaded before any result is recorded, so its Start passes
        // DataManager.OnStart the value of PlayerPrefs "LevelCompleted" plus one.
        LoadMenu();
        foreach (string arg in args)
        {
            // Each argument has the form "level:stars". For example, "3:2" gives level 3 with 2
            // stars. A missing colon makes parts[1] throw, and a non-number makes int.Parse throw.
            string[] parts = arg.Split(':');
            Console.WriteLine("Next level: " + DataManager.OnLevelComplete(int.Parse(parts[0]), "Level" + parts[0], int.Parse(parts[1])));
        }
        // The reload builds new buttons, so the second printout reflects the completions recorded
        // above.
        LoadMenu();
        Console.WriteLine("Play button tween plays forward: " + ClickPlayButton().playingForward);
    }

    public static TweenPosition ClickPlayButton()
    {
        TestUI testUI = new GameObject().AddComponent<TestUI>();
        testUI.playBtn = new GameObject();
        TweenPosition tween = testUI.playBtn.AddComponent<TweenPosition>();
        // The returned tween's playingForward shows whether the click started it.
        testUI.OnButtonClick();
        return tween;
    }

    // Loads the menu scene as the engine would, then prints it.
    public static void LoadMenu()
    {
        GameObject menu = new GameObject();
        UIManager manager = menu.AddComponent<UIManager>();
        // There are 30 buttons, and index i holds level i + 1.
        manager.Levels = new GameObject[30];
        for (int i = 0; i < 30; i++)
        {
            manager.Levels[i] = new GameObject();
            LevelEditor editor = manager.Levels[i].AddComponent<LevelEditor>();
            editor.levelLock = new GameObject();
            // Every star starts hidden, so the count printed later includes only stars turned on
            // during Start.
            editor.stars = Enumerable.Range(0, 3).Select(j => new GameObject { activeSelf = false }).ToArray();
        }
        // No callback runs on AddComponent here, so Awake, which sets UIManager.instance, and then
        // Start are sent by hand in that order.
        menu.SendMessage("Awake");
        menu.SendMessage("Start");
        for (int i = 0; i < 30; i++)
        {
            LevelEditor editor = manager.Levels[i].GetComponent<LevelEditor>();
            Console.WriteLine("Level " + (i + 1) + ": " + (editor.levelLock.activeSelf ? "locked" : "open, stars: " + editor.stars.Count(star => star.activeSelf)));
        }
    }
}
