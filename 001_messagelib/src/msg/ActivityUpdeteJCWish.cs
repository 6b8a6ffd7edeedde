/*
 * Reports the outcome of a wish action: a code, four int counters, an all-open flag and a list of
 * ActivityJCAward entries, in slots 0 to 6. The list in slot 6 owns its entries. reset disposes
 * each entry back to the ProtoFactory pool and clears the list. Deserialize appends the decoded
 * entries only after that reset, so the list never mixes old and new awards.
 */
using System;
using System.Collections.Generic;
namespace msg
{
	public class ActivityUpdeteJCWish : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public int score;

		public int freeWish;

		public int wishCount;

		public int state;

		public bool isAllOpen;

		/// <summary>
		/// This field shares its name with the local variable in Deserialize. There, this.list is
		/// the field and the plain name is the decoded source.
		/// </summary>
		public List<ActivityJCAward> list = new List<ActivityJCAward>();

		public ActivityUpdeteJCWish()
		{
			this.m_field_size = 7uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.code = 0;
			protoField = this.m_field_list[1];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.score = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.freeWish = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.wishCount = 0;
			protoField = this.m_field_list[4];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.state = 0;
			protoField = this.m_field_list[5];
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.isAllOpen = false;
			protoField = this.m_field_list[6];
			protoField.field_type = 108uL;
			protoField.field_type_name = "ActivityJCAward";
			if (this.list != null && this.list.Count > 0)
			{
				for (int i = 0; i < this.list.Count; i++)
				{
					this.list[i].Dispose();
				}
				this.list.Clear();
			}
			// Slot 6 is pointed at the field only when the slot is empty; a list already there is
			// cleared instead.
			if (protoField.object_value == null)
			{
				protoField.object_value = this.list;
			}
			else
			{
				(protoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityUpdeteJCWish>("ActivityUpdeteJCWish", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			this.m_field_list[1].int32_value = this.score;
			this.m_field_list[2].int32_value = this.freeWish;
			this.m_field_list[3].int32_value = this.wishCount;
			this.m_field_list[4].int32_value = this.state;
			// isAllOpen is written as 1 or 0 and read back as true for any non-zero value.
			this.m_field_list[5].int32_value = ((!this.isAllOpen) ? 0 : 1);
			this.m_field_list[6].object_value = this.list;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			System.Collections.IList list = null;
			protoField = this.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.score = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.freeWish = protoField.int32_value;
			protoField = this.m_field_list[3];
			this.wishCount = protoField.int32_value;
			protoField = this.m_field_list[4];
			this.state = protoField.int32_value;
			protoField = this.m_field_list[5];
			this.isAllOpen = (protoField.int32_value != 0);
			protoField = this.m_field_list[6];
			// The decoded list is detached from slot 6 and each item is added to the field, with
			// non-award items becoming null. The source list is then cleared.
			list = (protoField.object_value as System.Collections.IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.list.Add(list[i] as ActivityJCAward);
				}
				list.Clear();
			}
		}
	}
}
