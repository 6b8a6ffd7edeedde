/*
 * Holds one message field: its type code, and its value in an 8-byte number overlay, a string, or
 * an object such as a list. The numeric properties all read and write the same 8 bytes, so only
 * the one matching field_type is meaningful.
 */
using System.Runtime.InteropServices;

namespace msg
{
	public class ProtoField : EDataType, IObjectInPool
	{

		/// <summary>
		/// All six members start at offset 0, so setting int32_value overwrites the first four of
		/// the eight bytes double_value reads.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size=8)]
		private struct BaseField
		{
			[FieldOffset(0)]public int _int_val;
			[FieldOffset(0)]public uint _uint_val;
			[FieldOffset(0)]public long _long_val;
			[FieldOffset(0)]public ulong _ulong_val;
			[FieldOffset(0)]public float _float_val;
			[FieldOffset(0)]public double _double_val;
		}

		private ulong _field_type;
		private string _field_type_name;
		private BaseField _base_val;
		private string _str_val;
		private System.Object _contain_val;

		public void reset()
		{
			_field_type = 0;
			_field_type_name = null;
			// Zeroing the 8-byte ulong clears every overlaid number at once.
			_base_val._ulong_val = 0;
			_str_val = null;
			_contain_val = null;
		}

		public ulong field_type
		{
			get { 
				return _field_type;
			}
			set{
				_field_type = value;
			}
		}

		public string field_type_name
		{
			get { 
				return _field_type_name;
			}
			set {
				_field_type_name = value;
			}
		}

		public int int32_value
		{
			get { 
				return _base_val._int_val;
			}
			set {
				_base_val._int_val = value;
			}
		}
		public uint uint32_value
		{
			get { 
				return _base_val._uint_val;
			}
			set {
				_base_val._uint_val = value;
			}
		}
		public long int64_value
		{
			get { 
				return _base_val._long_val;
			}
			set {
				_base_val._long_val = value;
			}
		}
		public ulong uint64_value
		{
			get { 
				return _base_val._ulong_val;
			}
			set {
				_base_val._ulong_val = value;
			}
		}
		public float float_value
		{
			get { 
				return _base_val._float_val;
			}
			set {
				_base_val._float_val = value;
			}
		}
		public double double_value
		{
			get { 
				return _base_val._double_val;
			}
			set {
				_base_val._double_val = value;
			}
		}

		public string string_value
		{
			get { 
				return _str_val;
			}
			set {
				_str_val = value;
			}
		}

		public object object_value
		{
			get { 
				return _contain_val;
			}
			set {
				_contain_val = value;
			}
		}

		public ulong base_field_type()
		{
			// Strips the array offset: 107 gives 7.
			return _field_type % 100;
		}

		public bool is_array()
		{
			// True only for codes 100 to 199, e.g. 107 gives 100; 7 gives 0 and 207 gives 200,
			// both false.
			if (_field_type / 100 * 100 == 100) {
				return true;
			}
			return false;
		}

	}
}
