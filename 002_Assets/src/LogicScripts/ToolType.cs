/// <summary>
/// Explicit values 1 to 7, so no member equals 0, the default.
/// </summary>
public enum ToolType
	{
		Orange = 1,
		Purple = 2,
		Blue = 3,
		Green = 4,
		White = 5,
		Prop = 6,
		Jewel = 7
	}
