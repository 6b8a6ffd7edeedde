/// <summary>
/// Four members numbered 0 to 3, with NODE as 0.
/// </summary>
public enum TaskAndTeamBtnType 
	{
		NODE,
		TASK_BTN,
		TEAM_BTN,
		MAPINFO_BTN,
	}
