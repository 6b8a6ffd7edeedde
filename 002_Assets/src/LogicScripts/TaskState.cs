/// <summary>
/// Seven members numbered 0 to 6, NONE first, LOCK last.
/// </summary>
public enum TaskState{
	NONE,
	UNACCEPT,
	ACCEPT,
	PROCESSING,
	FINISH,
	END,
	LOCK
	
}
