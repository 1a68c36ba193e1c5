/// <summary>
/// PlayerPrefs keys shared by the scripts.
/// </summary>
public static class GameConstants
{
    // Environment reads this key by its raw name.
    public const string keyForLevel = "level";
    public const string keyForUnlockedLevels = "unlockedLevels";
}
