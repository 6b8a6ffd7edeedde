/// <summary>
/// Five members numbered 0 to 4, with NONE as 0.
/// </summary>
public enum TaskFuBenType {
	NONE,
	TELVAREL_JIE,
	TALK_SMALL,
	TALK_BOSS,
	DA_LUO,
}
