/// <summary>
/// Delegate taking no arguments and returning an int index.
/// </summary>
public delegate int SacrificeBallPanelCurrentIndexEventHandler();
