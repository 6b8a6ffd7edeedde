/// <summary>How LoadManager handles a load (its handlerType): ET_FROM_RELATIVE, from the relative resource path.</summary>
public class LoadProtoType
{
	public const int ET_FROM_RELATIVE = 2;
}
