/// <summary>
/// Numbering starts at 1, so a default TaskType of 0 matches no named member.
/// </summary>
public enum TaskType{
	MAIN = 1,//主线
	BRANCH = 2,//支线
	DAILY = 3,//日常
	BOUNTY = 4,//悬赏
	GUILD = 5,//社团
	LOVE = 6,//情缘
	LIMIT = 7,//限时
}
