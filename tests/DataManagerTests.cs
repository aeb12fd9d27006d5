/*
 * The tests drive the menu through Example.LoadMenu and DataManager.OnLevelComplete, then check
 * the saved records and the button objects. PlayerPrefs is static and shared, so the constructor,
 * which xUnit runs before each test, clears it.
 */
using System.Linq;
using Pathfinding.Serialization.JsonFx;
using UnityEngine;
using Xunit;

public class DataManagerTests
{
    public DataManagerTests()
    {
        PlayerPrefs.DeleteAll();
    }

    static LevelEditor Button(int level)
    {
        // The level number is 1-based. UIManager.instance is the manager from the latest LoadMenu,
        // because each Awake overwrites it.
        return UIManager.instance.Levels[level - 1].GetComponent<LevelEditor>();
    }

    [Fact]
    public void FirstLoadSeedsRecordsAndOpensOnlyLevelOne()
    {
        Example.LoadMenu();
        for (int level = 1; level <= 30; level++)
        {
            // After a first load, only level 1 is unlocked, both in its saved JSON and on its
            // button.
            Assert.Equal(level > 1, JsonReader.Deserialize<DataStore>(PlayerPrefs.GetString("Lvl" + level)).isLevelLocked);
            Assert.Equal(level > 1, Button(level).levelLock.activeSelf);
        }
    }

    [Fact]
    public void CompletionRecordsStarsOpensNextAndReplayKeepsTheBest()
    {
        Example.LoadMenu();
        Assert.Equal(2, DataManager.OnLevelComplete(1, "Level1", 2));
        // Buttons are rebuilt, so they must show what was recorded: 2 stars on level 1 and level 2
        // open.
        Example.LoadMenu();
        Assert.Equal(2, Button(1).stars.Count(star => star.activeSelf));
        Assert.False(Button(2).levelLock.activeSelf);
        DataManager.OnLevelComplete(1, "Level1", 3);
        // After a later 3 and then a 1, level 1 must show 3 stars, so the best result is kept, not
        // the latest.
        DataManager.OnLevelComplete(1, "Level1", 1);
        Example.LoadMenu();
        Assert.Equal(3, Button(1).stars.Count(star => star.activeSelf));
    }

    [Fact]
    public void MenuOpensLevelThirtyAfterTwentyNine()
    {
        Example.LoadMenu();
        for (int level = 1; level <= 29; level++)
        {
            // Levels 1 to 29 are completed in order, so the next load must open level 30.
            DataManager.OnLevelComplete(level, "Level" + level, 1);
        }
        Example.LoadMenu();
        Assert.False(Button(30).levelLock.activeSelf);
    }

    [Fact]
    public void PlayButtonClickPlaysTweenForward()
    {
        Assert.True(Example.ClickPlayButton().playingForward);
    }
}
