/*
 * Carries three ints, a double and a float through five m_field_list slots kept in field order,
 * with field n at slot n-1. Serialize copies every field into its slot and then writes with
 * serialize_stream. Deserialize starts with reset, so any slot the read leaves untouched gives
 * zero, then copies the slots back into the fields.
 */
using System;

namespace msg
{
    public class PersionalRob : ProtoMessage, IDisposable, IObjectInPool
    {
		public int finishRobNum; // field 1
		public int robValue; // field 2
		public int defendValue; // field 3
		/// <summary>
		/// itemId is a double, so it is staged in double_value rather than int32_value.
		/// </summary>
		public double itemId; // field 4
		public float rewardPer; // field 5

        public PersionalRob()
        {
			m_field_size = 5;
            init_fields();
			reset();
        }

        public void reset()
        {
			m_field_list[0].field_type = 1;
			m_field_list[0].int32_value = 0;
			finishRobNum = 0;
			m_field_list[1].field_type = 1;
			m_field_list[1].int32_value = 0;
			robValue = 0;
			m_field_list[2].field_type = 1;
			m_field_list[2].int32_value = 0;
			defendValue = 0;
			m_field_list[3].field_type = 6;
			m_field_list[3].double_value = 0;
			itemId = 0;
			// rewardPer goes in float_value. Each reset line pairs a type code with the value slot
			// its field passes through.
			m_field_list[4].field_type = 5;
			m_field_list[4].float_value = 0;
			rewardPer = 0;

        }
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("PersionalRob", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
		    m_field_list[0].int32_value = finishRobNum;
		    m_field_list[1].int32_value = robValue;
		    m_field_list[2].int32_value = defendValue;
		    m_field_list[3].double_value = itemId;
		    m_field_list[4].float_value = rewardPer;

            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField fld = null;

            fld = m_field_list[0];
            finishRobNum = fld.int32_value;

            fld = m_field_list[1];
            robValue = fld.int32_value;

            fld = m_field_list[2];
            defendValue = fld.int32_value;

            fld = m_field_list[3];
            itemId = fld.double_value;

            fld = m_field_list[4];
            rewardPer = fld.float_value;

        }
    }
}
