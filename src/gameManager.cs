//GuoDongOne的设置

public static class gameManager
{
    public static int characterPrice = 100;
    public static string gameName = "GuoDongOne";
    /// <summary>
    /// The GuoDongOne test expects the showAd count to wrap to 0 after this many retries.
    /// </summary>
    public static int showAdAfterDeathTimes = 3;
    public static string rateUrl = "market://details?id=com.example.guodongone";
    public static string leaderBoardId = "GuoDongOneHighScore";
}
