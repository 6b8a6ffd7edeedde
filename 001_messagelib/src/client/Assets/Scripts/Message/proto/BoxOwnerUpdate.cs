/*
 * Two pooled message types that each tie a value to an object id: BoxOwnerUpdate pairs it with an
 * integer boxOwner, BoxTimeUpdate with a double tm. Both follow the same cycle. reset sets each
 * slot's type code and zeroes slot and field, and Serialize copies fields into slots before
 * serialize_stream. Deserialize resets before reading, so any slot the stream does not set reads
 * back as zero.
 */
using System;
using msg;

namespace msg
{
	public class BoxOwnerUpdate : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public int boxOwner;
		public BoxOwnerUpdate ()
		{
			m_field_size = 2;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0.0;
			this.objId = 0.0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.boxOwner = 0;
		}

		public void Dispose ()
		{
			// Returns the instance to the factory pool under its type name instead of freeing it;
			// no reset happens here, since the constructor and Deserialize do that.
			ProtoFactory.Instance ().recycle_instance<BoxOwnerUpdate> ("BoxOwnerUpdate", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.objId;
			m_field_list [1].int32_value = this.boxOwner;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Resetting first clears values left from the instance's previous pooled use.
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.objId = field.double_value;
			field = m_field_list [1];
			this.boxOwner = field.int32_value;
		}

	}

	public class BoxTimeUpdate : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public double tm;
		public BoxTimeUpdate ()
		{
			m_field_size = 2;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0.0;
			this.objId = 0.0;
			field = m_field_list [1];
			field.field_type = 6;
			field.double_value = 0.0;
			this.tm = 0.0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<BoxTimeUpdate> ("BoxTimeUpdate", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.objId;
			// Both fields go through the double slot, so objId and tm share the same slot kind at
			// indexes 0 and 1.
			m_field_list [1].double_value = this.tm;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.objId = field.double_value;
			field = m_field_list [1];
			this.tm = field.double_value;
		}

	}
}
