/// <summary>
/// Three members numbered 0 to 2, with NODE as default.
/// </summary>
public enum TaskAndTeamPanelType {
	NODE,
	BTN_PANEL,
	TIPS_PANEL,
}
