/// <summary>
/// None is 0 and the default, then Trace 1, QuickReach 2.
/// </summary>
public enum TaskFingerType 
	{
		None,
		Trace,
		QuickReach,
	}
