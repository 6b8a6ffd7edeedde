/*
 * Pooled thirteen-field message that mixes int32, string and double values with three nested
 * messages: MarryRing, BaseInfo and HumanShow in slots 9 to 11. The nested objects come from
 * ProtoFactory when the instance is built. reset() resets them in place, or creates them if they
 * are null, and links each one into its slot. Serialize re-links all three before writing.
 * Deserialize disposes the current nested objects, adopts whatever object the read left in each
 * slot, and detaches the slot afterwards.
 */
using System;


namespace msg
{
	public class PersonMarryInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int isMarry;
		public int finishParty;
		public string uuid = "";
		public int stage;
		public int intimacy;
		public int isGroom;
		public double time;
		public double cdTime;
		public string companionName = "";
		/// <summary>
		/// Field initializers obtain nested instances from the factory before the constructor body
		/// runs, so the constructor's reset() finds them non-null and calls their reset().
		/// </summary>
		public MarryRing marryRing = ProtoFactory.Instance().create_instance("MarryRing") as MarryRing;
		public BaseInfo mateBaseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
		public HumanShow mateHumanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
		public double marryTime;
			
		public PersonMarryInfo():
		base(){
			// Covers slots 0–12; slots 9–11 hold nested messages rather than scalar values.
			m_field_size = 13;
			init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField _f;
			_f = m_field_list[0];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			isMarry = (int)0;
			_f = m_field_list[1];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			finishParty = (int)0;
			_f = m_field_list[2];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			uuid = "";
			_f = m_field_list[3];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			stage = (int)0;
			_f = m_field_list[4];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			intimacy = (int)0;
			_f = m_field_list[5];
			_f.field_type = Descriptor.TYPE_INT32;
			_f.int32_value = (int)0;
			isGroom = (int)0;
			_f = m_field_list[6];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			time = (double)0;
			_f = m_field_list[7];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			cdTime = (double)0;
			_f = m_field_list[8];
			_f.field_type = Descriptor.TYPE_STRING;
			_f.string_value = "";
			companionName = "";
			_f = m_field_list[9];
			_f.field_type = Descriptor.TYPE_STRUCT;
			_f.field_type_name = "MarryRing";
			// A null marryRing, as Deserialize leaves when slot 9 holds no MarryRing, is replaced
			// here with a fresh factory instance.
			if (marryRing != null)
			{
				marryRing.reset();
			}
			else
			{
				marryRing = ProtoFactory.Instance().create_instance("MarryRing") as MarryRing;
			}
			// Assigned on every reset so the slot points at the current marryRing even after a
			// Deserialize has detached it.
			_f.object_value = marryRing;
			_f = m_field_list[10];
			_f.field_type = Descriptor.TYPE_STRUCT;
			_f.field_type_name = "BaseInfo";
			if (mateBaseInfo != null)
			{
				mateBaseInfo.reset();
			}
			else
			{
				mateBaseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
			}
			_f.object_value = mateBaseInfo;
			_f = m_field_list[11];
			_f.field_type = Descriptor.TYPE_STRUCT;
			_f.field_type_name = "HumanShow";
			if (mateHumanShow != null)
			{
				mateHumanShow.reset();
			}
			else
			{
				mateHumanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
			}
			_f.object_value = mateHumanShow;
			_f = m_field_list[12];
			_f.field_type = Descriptor.TYPE_DOUBLE;
			_f.double_value = (double)0;
			marryTime = (double)0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance("PersonMarryInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = isMarry;
			m_field_list[1].int32_value = finishParty;
			m_field_list[2].string_value = uuid;
			m_field_list[3].int32_value = stage;
			m_field_list[4].int32_value = intimacy;
			m_field_list[5].int32_value = isGroom;
			m_field_list[6].double_value = time;
			m_field_list[7].double_value = cdTime;
			m_field_list[8].string_value = companionName;
			// Re-linked before writing because Deserialize sets slots 9–11 to null; a null field
			// here leaves its slot null.
			m_field_list[9].object_value = marryRing;
			m_field_list[10].object_value = mateBaseInfo;
			m_field_list[11].object_value = mateHumanShow;
			m_field_list[12].double_value = marryTime;
			this.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			unserialize_stream(stream);
			ProtoField _f = null;
			_f = m_field_list[0];
			isMarry = _f.int32_value;
			_f = m_field_list[1];
			finishParty = _f.int32_value;
			_f = m_field_list[2];
			uuid = _f.string_value;
			_f = m_field_list[3];
			stage = _f.int32_value;
			_f = m_field_list[4];
			intimacy = _f.int32_value;
			_f = m_field_list[5];
			isGroom = _f.int32_value;
			_f = m_field_list[6];
			time = _f.double_value;
			_f = m_field_list[7];
			cdTime = _f.double_value;
			_f = m_field_list[8];
			companionName = _f.string_value;
			_f = m_field_list[9];
			if (marryRing != null)
			{
				// The current ring is disposed before the field takes the object the read left in
				// slot 9; if that slot holds no MarryRing, the field becomes null.
				marryRing.Dispose();
			}
			marryRing = _f.object_value as MarryRing;
			// Detached so the slot no longer refers to the object the field now holds.
			_f.object_value = null;
			_f = m_field_list[10];
			if (mateBaseInfo != null)
			{
				mateBaseInfo.Dispose();
			}
			mateBaseInfo = _f.object_value as BaseInfo;
			_f.object_value = null;
			_f = m_field_list[11];
			if (mateHumanShow != null)
			{
				mateHumanShow.Dispose();
			}
			mateHumanShow = _f.object_value as HumanShow;
			_f.object_value = null;
			_f = m_field_list[12];
			marryTime = _f.double_value;
		}
	}
}
