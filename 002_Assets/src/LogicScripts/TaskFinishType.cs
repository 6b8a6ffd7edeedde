/// <summary>
/// MANUAL is 0, so default(TaskFinishType) is MANUAL; AUTO is 1.
/// </summary>
public enum TaskFinishType {
	MANUAL,
	AUTO
}
