namespace AssemblyCSharp
{
    /// <summary>
    /// "hookIconState" 的参数: 观战时隐藏挂机图标(0), 复活后显示(1)
    /// </summary>
    public enum FrameType
    {
        Watching = 0,
        reborn = 1
    }
}
