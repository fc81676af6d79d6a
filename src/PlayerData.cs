/// <summary>
/// Static, so the values persist across scene loads. LeaderboardManager posts all three.
/// </summary>
public static class PlayerData
{
    public static string playerID;
    public static string playerName;
    public static string playerImageURL;
}
