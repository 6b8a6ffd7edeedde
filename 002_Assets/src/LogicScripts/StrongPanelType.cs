/// <summary>
/// Strong is 0, so a default StrongPanelType is Strong, not None.
/// </summary>
public enum StrongPanelType {
        Strong,				//强化
        None,				//无
    }
