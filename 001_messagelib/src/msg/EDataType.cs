/*
 * Numbers each field's value type. Scalar kinds run from 1 to 10, and an array of a kind adds 100
 * to its code, so 107 is a string array and 106 a double array; ProtoField splits such a code with
 * %100 and a hundreds check.
 */
namespace msg
{
public class EDataType{
	public const  ulong DT_NULL = 0;
	public const  ulong DT_INT32 = 1;
	public const  ulong DT_INT64 = 2;
	public const  ulong DT_UINT32 = 3;
	public const  ulong DT_UINT64 = 4;
	public const  ulong DT_FLOAT = 5;
	public const  ulong DT_DOUBLE = 6;
	public const  ulong DT_STRING = 7;
	public const  ulong DT_MESSAGE = 8;
	public const  ulong DT_BYTES = 9;
	public const  ulong DT_BOOL = 10;
	public const  ulong DT_ARRAY = 100;
	// the same types under the names other generated files use (ProtoField.*, PDT, FieldType, SERIALIZE_FIELD_TYPE, Descriptor, ProtoFieldType, ProtoFactory.PROTO_DATA_TYPE)
	public const  ulong TYPE_INT32 = DT_INT32, TYPE_INT64 = DT_INT64, TYPE_UINT32 = DT_UINT32, TYPE_UINT64 = DT_UINT64, TYPE_FLOAT = DT_FLOAT, TYPE_DOUBLE = DT_DOUBLE, TYPE_STRING = DT_STRING, TYPE_MESSAGE = DT_MESSAGE, TYPE_BYTES = DT_BYTES, TYPE_BOOL = DT_BOOL;
	/// <summary>
	/// Every list-of-message alias here resolves to 108, array plus message.
	/// </summary>
	public const  ulong TYPE_MSG = DT_MESSAGE, TYPE_STRUCT = DT_MESSAGE, TYPE_VECTOR = DT_ARRAY + DT_MESSAGE, TYPE_ARRAY_MSG = DT_ARRAY + DT_MESSAGE, TYPE_REPEATED_STRUCT = DT_ARRAY + DT_MESSAGE, TYPE_LIST_OBJECT = DT_ARRAY + DT_MESSAGE;
	public const  ulong TYPE_ARRAY_DOUBLE = DT_ARRAY + DT_DOUBLE, TYPE_ARRAY_STRING = DT_ARRAY + DT_STRING, TYPE_REPEATED_INT32 = DT_ARRAY + DT_INT32, TYPE_LIST_INT = DT_ARRAY + DT_INT32;
	/// <summary>
	/// REPEATED_FLAG equals the bare 100 offset and names no element kind on its own.
	/// </summary>
	public const  ulong INT32 = DT_INT32, UINT32 = DT_UINT32, DOUBLE = DT_DOUBLE, STRING = DT_STRING, MESSAGE = DT_MESSAGE, OBJECT = DT_MESSAGE, VECTOR = DT_ARRAY + DT_MESSAGE, ARRAY_OBJECT = DT_ARRAY + DT_MESSAGE, REPEATED_FLAG = DT_ARRAY;
	public const  ulong type_int = DT_INT32, type_long = DT_INT64, type_uint = DT_UINT32, type_float = DT_FLOAT, type_class = DT_MESSAGE, type_bool = DT_BOOL;
}
}
