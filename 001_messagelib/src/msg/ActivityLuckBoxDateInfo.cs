/*
 * Holds a result code, an open flag, two ints, a string and two nested ActivityAddUpInfo records
 * across seven slots. AddPay takes slot 5 and AddComsume takes slot 6. Because both are the same
 * message type, only their slot index tells them apart on the wire. reset keeps each child alive
 * by resetting it or fetching a new one from ProtoFactory. Deserialize recycles the old children
 * before adopting the decoded ones. ActivityOpenLuckBox nests this message as its BaseDate.
 */
using System;
namespace msg
{
	public class ActivityLuckBoxDateInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;

		public bool IsOpenBox;

		public int MyNumber;

		/// <summary>
		/// Starts as an empty string, and reset restores it to empty, so a fresh or reset object
		/// never holds null here.
		/// </summary>
		public string MostPeople = "";

		public int MostCount;

		public ActivityAddUpInfo AddPay = ProtoFactory.Instance().create_instance("ActivityAddUpInfo") as ActivityAddUpInfo;

		public ActivityAddUpInfo AddComsume = ProtoFactory.Instance().create_instance("ActivityAddUpInfo") as ActivityAddUpInfo;

		public ActivityLuckBoxDateInfo()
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
			protoField.field_type = 10uL;
			protoField.int32_value = 0;
			this.IsOpenBox = false;
			protoField = this.m_field_list[2];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.MyNumber = 0;
			protoField = this.m_field_list[3];
			// Slot 3 is the only string slot, and it is read and written through string_value.
			protoField.field_type = 7uL;
			protoField.string_value = "";
			this.MostPeople = "";
			protoField = this.m_field_list[4];
			protoField.field_type = 1uL;
			protoField.int32_value = 0;
			this.MostCount = 0;
			protoField = this.m_field_list[5];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityAddUpInfo";
			if (this.AddPay != null)
			{
				this.AddPay.reset();
			}
			else
			{
				this.AddPay = (ProtoFactory.Instance().create_instance("ActivityAddUpInfo") as ActivityAddUpInfo);
			}
			protoField.object_value = this.AddPay;
			protoField = this.m_field_list[6];
			protoField.field_type = 8uL;
			protoField.field_type_name = "ActivityAddUpInfo";
			if (this.AddComsume != null)
			{
				this.AddComsume.reset();
			}
			else
			{
				this.AddComsume = (ProtoFactory.Instance().create_instance("ActivityAddUpInfo") as ActivityAddUpInfo);
			}
			protoField.object_value = this.AddComsume;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityLuckBoxDateInfo>("ActivityLuckBoxDateInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			this.m_field_list[0].int32_value = this.code;
			// IsOpenBox goes out as 1 or 0.
			this.m_field_list[1].int32_value = ((!this.IsOpenBox) ? 0 : 1);
			this.m_field_list[2].int32_value = this.MyNumber;
			this.m_field_list[3].string_value = this.MostPeople;
			this.m_field_list[4].int32_value = this.MostCount;
			this.m_field_list[5].object_value = this.AddPay;
			this.m_field_list[6].object_value = this.AddComsume;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = this.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = this.m_field_list[1];
			this.IsOpenBox = (protoField.int32_value != 0);
			protoField = this.m_field_list[2];
			this.MyNumber = protoField.int32_value;
			protoField = this.m_field_list[3];
			// The string is taken exactly as the slot holds it after the read, with no fallback to
			// empty.
			this.MostPeople = protoField.string_value;
			protoField = this.m_field_list[4];
			this.MostCount = protoField.int32_value;
			protoField = this.m_field_list[5];
			// Both child slots are handled the same way. The old child is returned to the pool,
			// and the decoded object is adopted, or null if it is not an ActivityAddUpInfo. The
			// slot is then cleared so the field is its only holder.
			if (this.AddPay != null)
			{
				this.AddPay.Dispose();
			}
			this.AddPay = (protoField.object_value as ActivityAddUpInfo);
			protoField.object_value = null;
			protoField = this.m_field_list[6];
			if (this.AddComsume != null)
			{
				this.AddComsume.Dispose();
			}
			this.AddComsume = (protoField.object_value as ActivityAddUpInfo);
			protoField.object_value = null;
		}
	}
}
