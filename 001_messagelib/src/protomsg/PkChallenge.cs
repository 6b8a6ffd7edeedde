/*
 * Carries a rank, a state and a winPer double together with two nested messages, BaseInfo and
 * HumanShow, in slots 0 to 4. The nested objects are created from ProtoFactory when the object is
 * built. reset resets them in place. Deserialize swaps them for decoded ones. Serialize points
 * slots 2 and 3 at whatever baseInfo and humanShow currently refer to.
 */
using System;

namespace msg
{
	public class PkChallenge : ProtoMessage, IDisposable, IObjectInPool
	{
		public int rank;
		public int state;
		public BaseInfo baseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
		public HumanShow humanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
		public double winPer;

		public PkChallenge ()
		{
			m_field_size = 5;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			rank = 0;

			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			state = 0;

			field = m_field_list [2];
			field.field_type = 8;
			field.field_type_name = "BaseInfo";
			// An existing nested message is reset in place rather than replaced; only a null one
			// is taken fresh from the factory.
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
			}
			field.object_value = baseInfo;

			field = m_field_list [3];
			field.field_type = 8;
			field.field_type_name = "HumanShow";
			if(humanShow != null)
			{
				humanShow.reset();
			}
			else
			{
				humanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
			}
			field.object_value = humanShow;

			field = m_field_list [4];
			field.field_type = 6;
			field.double_value = 0;
			winPer = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<PkChallenge>("PkChallenge", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = rank;
			m_field_list [1].int32_value = state;
			m_field_list [2].object_value = baseInfo;
			m_field_list [3].object_value = humanShow;
			m_field_list [4].double_value = winPer;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			rank = field.int32_value;

			field = m_field_list [1];
			state = field.int32_value;

			field = m_field_list [2];
			// Each nested message is recycled through Dispose and replaced by the decoded object.
			// A value of the wrong type becomes null through the as cast. Nulling the slot lets
			// the next reset point it back at the field.
			if(baseInfo != null)
			{
				baseInfo.Dispose();
			}
			baseInfo = field.object_value as BaseInfo;
			field.object_value = null;

			field = m_field_list [3];
			if(humanShow != null)
			{
				humanShow.Dispose();
			}
			humanShow = field.object_value as HumanShow;
			field.object_value = null;

			field = m_field_list [4];
			winPer = field.double_value;
		}

	}

}
