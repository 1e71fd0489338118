//JumpJump的设置

public static class jgameManager
{
    /// <summary>
    /// The ads count reaches adShow - 1, then the next retry resets it to 0.
    /// </summary>
    public static int adShow = 3;           //重试几次后展示广告
}
