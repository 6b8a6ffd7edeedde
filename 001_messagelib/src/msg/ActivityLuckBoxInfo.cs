/*
 * Combines an ActivityBase header, two int totals, an ActivityAwardList and a PrizeItem into five
 * slots: the header in slot 0, the ints in slots 1 and 2, the award list in slot 3 and the prize
 * in slot 4. The three nested messages all follow the same cycle. reset resets each one in place
 * or fetches a new one from ProtoFactory, then points its slot at it. Serialize points the slot at
 * it again before the base write. Deserialize returns the old child to the pool and adopts
 * whatever the slot holds afterwards.
 */
using System;
namespace msg
{
	public class ActivityLuckBoxInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;

		public int AddUpPay;

		public int AddUpComsume;

		public ActivityAwardList PayComsumeList = ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList;

		/// <summary>
		/// Despite its name, this field is a single PrizeItem message, not a collection.
		/// </summary>
		public PrizeItem prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;

		public ActivityLuckBoxInfo()
		{
			this.m_field_size = 5uL;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = this.m_field_list[0];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityBase";
			if (this.baseInfo != null)
			{
				this.baseInfo.reset();
			}
			else
			{
				this.baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase);
			}
			protoField.object_value = this.baseInfo;
			protoField = this.m_field_list[1];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.AddUpPay = 0;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.AddUpComsume = 0;
			protoField = this.m_field_list[3];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityAwardList";
			if (this.PayComsumeList != null)
			{
				this.PayComsumeList.reset();
			}
			else
			{
				this.PayComsumeList = (ProtoFactory.Instance().create_instance("ActivityAwardList") as ActivityAwardList);
			}
			protoField.object_value = this.PayComsumeList;
			protoField = this.m_field_list[4];
			protoField.field_type = 8uL;
			protoField.field_type_name = "PrizeItem";
			if (this.prizeList != null)
			{
				this.prizeList.reset();
			}
			else
			{
				this.prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
			}
			protoField.object_value = this.prizeList;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityLuckBoxInfo>("ActivityLuckBoxInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].object_value = this.baseInfo;
			this.m_field_list[1].int32_value = this.AddUpPay;
			this.m_field_list[2].int32_value = this.AddUpComsume;
			this.m_field_list[3].object_value = this.PayComsumeList;
			this.m_field_list[4].object_value = this.prizeList;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			// A decoded value of the wrong type becomes null through the as-cast. The following
			// reset replaces the null with a new instance, so a null child lasts only until that
			// reset.
			protoField = this.m_field_list[0];
			if (this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = (protoField.object_value as ActivityBase);
			protoField.object_value = null;
			protoField = this.m_field_list[1];
			this.AddUpPay = protoField.int32_value;
			protoField = this.m_field_list[2];
			this.AddUpComsume = protoField.int32_value;
			protoField = this.m_field_list[3];
			if (this.PayComsumeList != null)
			{
				this.PayComsumeList.Dispose();
			}
			this.PayComsumeList = (protoField.object_value as ActivityAwardList);
			protoField.object_value = null;
			// Nulling each slot after adoption leaves the fields as the only holders until
			// Serialize or reset points the slots at them again.
			protoField = this.m_field_list[4];
			if (this.prizeList != null)
			{
				this.prizeList.Dispose();
			}
			this.prizeList = (protoField.object_value as PrizeItem);
			protoField.object_value = null;
		}
	}
}
