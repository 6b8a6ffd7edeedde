namespace msg{
/// <summary>
/// Wire types are the low three bits of each field key.
/// </summary>
public class EProtoType
{
	//int32, int64, uint32, uint64
	public const ulong VARINT = 0;

	//fixed64, double
	public const ulong DOUBLE = 1;

	//string, message
	public const ulong STRING_OR_MESSAGE = 2;

	//fix32, float
	public const ulong FLOAT = 5;
}
}
