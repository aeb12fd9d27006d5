/// <summary>
/// Record of one level: its number, lock and completion flags and star count; the tests read it as
/// JSON from the PlayerPrefs key "Lvl" plus the number.
/// </summary>
public class DataStore
{
    public int levelNo;
    public bool isLevelLocked;
    public bool isLevelCompleted;
    public int star;

    public DataStore(int levelNo, bool isLevelLocked, bool isLevelCompleted, int star)
    {
        this.levelNo = levelNo;
        this.isLevelLocked = isLevelLocked;
        this.isLevelCompleted = isLevelCompleted;
        this.star = star;
    }
}
