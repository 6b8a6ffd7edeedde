/// <summary>
/// Parameterless delegate returning nothing, invoked with no arguments at all.
/// </summary>
public delegate void TimeEndCallback();
