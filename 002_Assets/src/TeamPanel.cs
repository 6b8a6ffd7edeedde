using UnityEngine;

/// <summary>
/// 主界面的队伍面板 (MainTeamPanel): 任务列表切到"队伍"时显示它
/// </summary>
public class TeamPanel
{
    private static GameObject _content;

    /// <summary>
    /// Built under the main UI on first read, then reused until destroyed.
    /// </summary>
    public static GameObject content
    {
        get
        {
            if (_content == null)
                _content = UICreate.create<MainTeamPanel>(DataUtils.getMainUIGo).gameObject;
            return _content;
        }
    }
}
