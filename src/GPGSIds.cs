/// <summary>
/// Holds string ids for 18 leaderboards and 6 achievements; on Android, WebSaver maps its mode and
/// achievement keys to these ids.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Leaderboards come in single-throw and competition-average forms for javelin, boot and
    /// cellular, each with plain, beach and moon variants, giving 2 × 3 × 3 = 18.
    /// </summary>
    public const string leaderboard_javelin_competition_average_beach = "YOUR_LEADERBOARD_ID_JAVELIN_COMPETITION_AVERAGE_BEACH";
    /// <summary>
    /// Achievements pair 100 and 1000 throws with each of javelin, boot and cellular; WebSaver keys
    /// them as "100_Boot", "1000_Cellular" and so on.
    /// </summary>
    public const string achievement_100_boot_throws = "YOUR_ACHIEVEMENT_ID_100_BOOT_THROWS";
    public const string leaderboard_boot_single_throw_beach = "YOUR_LEADERBOARD_ID_BOOT_SINGLE_THROW_BEACH";
    public const string leaderboard_javelin_single_throw = "YOUR_LEADERBOARD_ID_JAVELIN_SINGLE_THROW";
    public const string leaderboard_boot_single_throw = "YOUR_LEADERBOARD_ID_BOOT_SINGLE_THROW";
    public const string leaderboard_cellular_competition_average_moon = "YOUR_LEADERBOARD_ID_CELLULAR_COMPETITION_AVERAGE_MOON";
    public const string leaderboard_boot_competition_average_beach = "YOUR_LEADERBOARD_ID_BOOT_COMPETITION_AVERAGE_BEACH";
    public const string achievement_1000_javelin_throws = "YOUR_ACHIEVEMENT_ID_1000_JAVELIN_THROWS";
    public const string leaderboard_javelin_competition_average = "YOUR_LEADERBOARD_ID_JAVELIN_COMPETITION_AVERAGE";
    public const string leaderboard_javelin_single_throw_beach = "YOUR_LEADERBOARD_ID_JAVELIN_SINGLE_THROW_BEACH";
    public const string leaderboard_boot_competition_average = "YOUR_LEADERBOARD_ID_BOOT_COMPETITION_AVERAGE";
    public const string leaderboard_cellular_single_throw_beach = "YOUR_LEADERBOARD_ID_CELLULAR_SINGLE_THROW_BEACH";
    /// <summary>
    /// WebSaver's key "Cellular" maps here; the beach and moon forms use keys prefixed with "Beach"
    /// and "Moon".
    /// </summary>
    public const string leaderboard_cellular_single_throw = "YOUR_LEADERBOARD_ID_CELLULAR_SINGLE_THROW";
    /// <summary>
    /// Keyed "CellularCompetition"; each competition key is the plain mode key with "Competition"
    /// appended.
    /// </summary>
    public const string leaderboard_cellular_competition_average = "YOUR_LEADERBOARD_ID_CELLULAR_COMPETITION_AVERAGE";
    public const string leaderboard_boot_single_throw_moon = "YOUR_LEADERBOARD_ID_BOOT_SINGLE_THROW_MOON";
    public const string achievement_100_cellular_throws = "YOUR_ACHIEVEMENT_ID_100_CELLULAR_THROWS";
    public const string achievement_100_javelin_throws = "YOUR_ACHIEVEMENT_ID_100_JAVELIN_THROWS";
    public const string leaderboard_cellular_competition_average_beach = "YOUR_LEADERBOARD_ID_CELLULAR_COMPETITION_AVERAGE_BEACH";
    public const string leaderboard_javelin_competition_average_moon = "YOUR_LEADERBOARD_ID_JAVELIN_COMPETITION_AVERAGE_MOON";
    public const string leaderboard_javelin_single_throw_moon = "YOUR_LEADERBOARD_ID_JAVELIN_SINGLE_THROW_MOON";
    public const string achievement_1000_cellular_throws = "YOUR_ACHIEVEMENT_ID_1000_CELLULAR_THROWS";
    public const string leaderboard_boot_competition_average_moon = "YOUR_LEADERBOARD_ID_BOOT_COMPETITION_AVERAGE_MOON";
    public const string leaderboard_cellular_single_throw_moon = "YOUR_LEADERBOARD_ID_CELLULAR_SINGLE_THROW_MOON";
    public const string achievement_1000_boot_throws = "YOUR_ACHIEVEMENT_ID_1000_BOOT_THROWS";
}
