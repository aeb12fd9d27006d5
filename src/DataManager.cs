/*
 * Saves per-level progress to PlayerPrefs as JSON DataStore records keyed "Lvl"+number, and
 * restores it into the level-select UI. OnStart seeds records for levels 1 to 30 on first run, or,
 * once the "LevelCompleted" key exists, unlocks earlier levels and shows their saved stars.
 * OnLevelComplete updates the finished level's record and opens the next one. The static ds and
 * data fields are overwritten by every step.
 */
using Pathfinding.Serialization.JsonFx;
using UnityEngine;
public class DataManager
{
    public static DataStore ds;
    public static string data;

    public DataManager()
    {
    
    }

    public static void OnStart(int currentLevel)
    {
        Debug.Log("Current Level: "+currentLevel);
        if (PlayerPrefs.HasKey("LevelCompleted"))
        {
            int i;
            // After this loop i equals currentLevel (when currentLevel is at least 1), so the line
            // after the loop unlocks Levels[currentLevel - 1].
            for (i = 1 ; i <= currentLevel - 1 ; i++)
            {
                string json = PlayerPrefs.GetString("Lvl" + i);
                ds = JsonReader.Deserialize<DataStore>(json);
                UIManager.instance.Levels[i - 1].GetComponent<LevelEditor>().levelLock.SetActive(false);
                // A stored star of 2 activates stars[0] and stars[1].
                for (int j = 0; j < ds.star; j++)
                {
                    UIManager.instance.Levels[i - 1].GetComponent<LevelEditor>().stars[j].SetActive(true);
                }
                
                Debug.Log(ds.star);
            }
            if (currentLevel <= 30)
            UIManager.instance.Levels[i - 1].GetComponent<LevelEditor>().levelLock.SetActive(false);
            
        }
        else
        {
           
            // First run: level 1 is saved unlocked, levels 2 to 30 with the locked flag set, all
            // with zero stars.
            ds = new DataStore(1, false, false,0);
            data = JsonWriter.Serialize(ds);
            PlayerPrefs.SetString("Lvl1", data);
            UIManager.instance.Levels[0].GetComponent<LevelEditor>().levelLock.SetActive(false);
            for (int i = 2; i <= 30; i++)
            {
                ds = new DataStore(i, true, false,0);
                data = JsonWriter.Serialize(ds);
                PlayerPrefs.SetString("Lvl" + i,data);
            }
        }
        
    }

    public static int OnLevelComplete(int currentLevel,string currentLevelName,int starsCollected)
    {
        // Drops the first five characters of the name, e.g. "Level7" gives "7".
        string levelNumber = currentLevelName.Substring(5);
        currentLevelName = "Lvl"+levelNumber;
        Debug.Log("Current Level Number: " + levelNumber);
        string json = PlayerPrefs.GetString(currentLevelName);
        ds = JsonReader.Deserialize<DataStore>(json);
        Debug.Log(ds.isLevelCompleted);
        Debug.Log(ds.isLevelLocked);
        Debug.Log(ds.levelNo);
        Debug.Log(ds.star);
        
        // Only a first completion sets the progress key, writes the next level's record and
        // increments the returned level; a replay rewrites the record only when more stars were
        // collected.
        if (!ds.isLevelCompleted)
        {
            PlayerPrefs.SetInt("LevelCompleted", currentLevel);
            ds = new DataStore(currentLevel, false, true,starsCollected);
            data = JsonWriter.Serialize(ds);
            PlayerPrefs.SetString("Lvl"+currentLevel, data);
            Debug.Log("Level complete : " + currentLevel);
           
            currentLevel++;
            ds = new DataStore(currentLevel, false, false, 0);
            data = JsonWriter.Serialize(ds);
            PlayerPrefs.SetString("Lvl" + currentLevel, data);
           
        }
        else if (ds.star < starsCollected)
        {
            ds = new DataStore(int.Parse(levelNumber), false, true, starsCollected);
            data = JsonWriter.Serialize(ds);
            PlayerPrefs.SetString("Lvl" + int.Parse(levelNumber), data);
            
        }

        return currentLevel;
    }
}
