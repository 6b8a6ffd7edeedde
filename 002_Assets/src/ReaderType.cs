/// <summary>
/// 窗口的渲染队列 (Popup.updateReaderQ)
/// </summary>
public enum ReaderType
{
    /// <summary>
    /// Queue value handed to Popup.updateReaderQ; the enum value is the queue.
    /// </summary>
    选择装备 = 3500,
}
