/*
 * Carries five int values (wave, restTime, kill, goldTimes, gemTimes) and four doubles (exp,
 * inspirePer, potionPer, groupPer), each held in one ProtoField slot numbered 0 to 8 in
 * declaration order. reset zeroes every slot and field and sets each slot's type code. Serialize
 * copies the fields into the slots and calls serialize_stream. Deserialize resets, runs
 * unserialize_stream, then copies every slot back. Dispose hands the instance to the ProtoFactory
 * pool.
 */
using System;

namespace msg
{
	public class ExpPanel : ProtoMessage, IDisposable, IObjectInPool
	{
		public int wave;
		public int restTime;
		public int kill;
		public double exp;
		public int goldTimes;
		public int gemTimes;
		public double inspirePer;
		public double potionPer;
		public double groupPer;

		public ExpPanel ()
		{
			// The slot count is set before init_fields and reset run, and every method here
			// addresses slots 0 through 8.
			m_field_size = 9;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			wave = 0;

			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			restTime = 0;

			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			kill = 0;

			field = m_field_list [3];
			// Double slots pair type code 6 with double_value, and int slots pair code 1 with
			// int32_value; a slot's type code must match the value member the other methods read
			// and write.
			field.field_type = 6;
			field.double_value = 0;
			exp = 0;

			field = m_field_list [4];
			field.field_type = 1;
			field.int32_value = 0;
			goldTimes = 0;

			field = m_field_list [5];
			field.field_type = 1;
			field.int32_value = 0;
			gemTimes = 0;

			field = m_field_list [6];
			field.field_type = 6;
			field.double_value = 0;
			inspirePer = 0;

			field = m_field_list [7];
			field.field_type = 6;
			field.double_value = 0;
			potionPer = 0;

			field = m_field_list [8];
			field.field_type = 6;
			field.double_value = 0;
			groupPer = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<ExpPanel>("ExpPanel", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = wave;
			m_field_list [1].int32_value = restTime;
			m_field_list [2].int32_value = kill;
			m_field_list [3].double_value = exp;
			m_field_list [4].int32_value = goldTimes;
			m_field_list [5].int32_value = gemTimes;
			m_field_list [6].double_value = inspirePer;
			m_field_list [7].double_value = potionPer;
			m_field_list [8].double_value = groupPer;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Resetting first means that any slot unserialize_stream leaves unset reads back as 0,
			// not as a value from an earlier message.
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			wave = field.int32_value;

			field = m_field_list [1];
			restTime = field.int32_value;

			field = m_field_list [2];
			kill = field.int32_value;

			field = m_field_list [3];
			exp = field.double_value;

			field = m_field_list [4];
			goldTimes = field.int32_value;

			field = m_field_list [5];
			gemTimes = field.int32_value;

			field = m_field_list [6];
			inspirePer = field.double_value;

			field = m_field_list [7];
			potionPer = field.double_value;

			field = m_field_list [8];
			groupPer = field.double_value;
		}

	}

}
