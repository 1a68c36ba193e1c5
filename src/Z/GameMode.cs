namespace Z
{
    public enum GameMode
    {
        day_mode,
        night_mode
    }
}
