/// <summary>Notifications the copy panels listen for.</summary>
public class GlobalConst
{
	public const string TaskAndTeamVisible = "TaskAndTeamVisible";
	public const string EnterToprightState = "EnterToprightState";
}
