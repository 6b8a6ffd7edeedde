/// <summary>
/// Delegate type for callbacks that receive one int named level.
/// </summary>
public delegate void SetVIPInfo(int level);
