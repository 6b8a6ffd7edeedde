/*
 * Defines a pooled record of two strings and an integer, and two list messages that each hold such
 * records. The two list classes differ only in their field name. Both own their records and
 * dispose them on reset. On Deserialize, both move the records the stream produced in slot 0 into
 * their own list, then detach the slot. String slots and fields are reset to empty strings, so a
 * reused record does not carry an earlier name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class EquipCJRecord : ProtoMessage, IDisposable, IObjectInPool
	{
		public string playerName = "";
		public string equipName = "";
		public int color;

		public EquipCJRecord()
		{
			m_field_size = 3ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			// String slots use string_value with type code 7; reset sets both the slot and the
			// field to an empty string rather than null.
			protoField.field_type = 7ul;
			protoField.string_value = "";
			this.playerName = "";
			protoField = base.m_field_list[1];
			protoField.field_type = 7ul;
			protoField.string_value = "";
			this.equipName = "";
			protoField = base.m_field_list[2];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.color = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipCJRecord>("EquipCJRecord", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].string_value = this.playerName;
			base.m_field_list[1].string_value = this.equipName;
			base.m_field_list[2].int32_value = this.color;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			// The string unserialize_stream left in the slot is taken as it is; nothing here turns
			// a null into an empty string.
			this.playerName = protoField.string_value;
			protoField = base.m_field_list[1];
			this.equipName = protoField.string_value;
			protoField = base.m_field_list[2];
			this.color = protoField.int32_value;
		}
	}

	public class EquipCJAffiche : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<EquipCJRecord> record = new List<EquipCJRecord>();

		public EquipCJAffiche()
		{
			m_field_size = 1ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 108ul;
			protoField.field_type_name = "EquipCJRecord";
			// Records are disposed one by one before the clear so they return to ProtoFactory. A
			// list of 5 records makes 5 recycle_instance calls and then ends at Count 0.
			if (this.record != null && this.record.Count > 0)
			{
				for (int i = 0; i < this.record.Count; i++)
				{
					this.record[i].Dispose();
				}
				this.record.Clear();
			}
			// An empty slot, as left by Deserialize, is pointed back at record; a slot that still
			// holds a list is cleared in place instead.
			if (protoField.object_value == null)
			{
				protoField.object_value = this.record;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipCJAffiche>("EquipCJAffiche", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].object_value = this.record;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			IList list = null;
			protoField = base.m_field_list[0];
			// Detaching the slot before the copy lets the next reset link it to record again.
			// Elements that are not EquipCJRecord are added as null, and the source is cleared
			// without disposing the records now held by record.
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.record.Add((list[i] as EquipCJRecord));
				}
				list.Clear();
			}
		}
	}

	public class EquipCJPersonRecord : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<EquipCJRecord> personRecord = new List<EquipCJRecord>();

		public EquipCJPersonRecord()
		{
			m_field_size = 1ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 108ul;
			protoField.field_type_name = "EquipCJRecord";
			// Same ownership rules as EquipCJAffiche.reset, applied to personRecord.
			if (this.personRecord != null && this.personRecord.Count > 0)
			{
				for (int i = 0; i < this.personRecord.Count; i++)
				{
					this.personRecord[i].Dispose();
				}
				this.personRecord.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.personRecord;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipCJPersonRecord>("EquipCJPersonRecord", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].object_value = this.personRecord;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			IList list = null;
			protoField = base.m_field_list[0];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.personRecord.Add((list[i] as EquipCJRecord));
				}
				list.Clear();
			}
		}
	}

}
