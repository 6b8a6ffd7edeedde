/// <summary>How LoadManager handles a load (its handlerType): Immediately, at once.</summary>
public class LoadOrder
{
	/// <summary>
	/// As a const, this value is compiled into each caller.
	/// </summary>
	public const int Immediately = 2;
}
