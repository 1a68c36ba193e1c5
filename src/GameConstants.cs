/// <summary>
/// PlayerPrefs keys shared by the scripts.
/// </summary>
public static class GameConstants
{
    public const string keyForLevel = "level";
    public const string keyForUnlockedLevels = "unlockedLevels";
}
