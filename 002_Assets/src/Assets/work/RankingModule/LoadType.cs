/// <summary>How LoadManager handles a load (its handlerType).</summary>
public class LoadType
{
	public const int NORMAL = 2;
}
