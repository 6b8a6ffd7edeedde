/*
 * Carries ten numeric values plus a gradeAward list of ints across eleven ProtoField slots. reset
 * zeroes every slot and clears the list. Serialize copies the fields into the slots and calls
 * serialize_stream. Deserialize resets, decodes, and reads each slot back, taking over the decoded
 * int list as gradeAward. Dispose returns the instance to the ProtoFactory pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class PkCopyInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int times;
		public int totalTimes;
		public int vipBuyTimes;
		public int rank;
		public double power;
		public int refreshTimes;
		public int totalRefreshTimes;
		public int rankAward;
		public int rankAwardState;
		public List<int> gradeAward = new List<int>();

		public PkCopyInfo ()
		{
			m_field_size = 11;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			code = 0;

			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			times = 0;

			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			totalTimes = 0;

			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			vipBuyTimes = 0;

			field = m_field_list [4];
			field.field_type = 1;
			field.int32_value = 0;
			rank = 0;

			field = m_field_list [5];
			field.field_type = 6;
			field.double_value = 0;
			power = 0;

			field = m_field_list [6];
			field.field_type = 1;
			field.int32_value = 0;
			refreshTimes = 0;

			field = m_field_list [7];
			field.field_type = 1;
			field.int32_value = 0;
			totalRefreshTimes = 0;

			field = m_field_list [8];
			field.field_type = 1;
			field.int32_value = 0;
			rankAward = 0;

			// Slot 9 uses type code 101 and sets no element type name, unlike the message lists
			// elsewhere. Its ints are cleared directly because they have no pool to return to. If
			// the slot already holds a list, only that list is cleared, and Serialize later points
			// it back at gradeAward.
			field = m_field_list [9];
			field.field_type = 101;
			gradeAward.Clear();
			if(field.object_value == null)
			{
				field.object_value = gradeAward;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}

			field = m_field_list [10];
			field.field_type = 1;
			field.int32_value = 0;
			rankAwardState = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<PkCopyInfo>("PkCopyInfo", this);
		}

		/// <summary>
		/// Slot indices, not declaration order, tie reset, Serialize and Deserialize together:
		/// rankAwardState is declared before gradeAward but lives in slot 10.
		/// </summary>
		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = code;
			m_field_list [1].int32_value = times;
			m_field_list [2].int32_value = totalTimes;
			m_field_list [3].int32_value = vipBuyTimes;
			m_field_list [4].int32_value = rank;
			m_field_list [5].double_value = power;
			m_field_list [6].int32_value = refreshTimes;
			m_field_list [7].int32_value = totalRefreshTimes;
			m_field_list [8].int32_value = rankAward;
			m_field_list [9].object_value = gradeAward;
			m_field_list [10].int32_value = rankAwardState;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			code = field.int32_value;

			field = m_field_list [1];
			times = field.int32_value;

			field = m_field_list [2];
			totalTimes = field.int32_value;

			field = m_field_list [3];
			vipBuyTimes = field.int32_value;

			field = m_field_list [4];
			rank = field.int32_value;

			field = m_field_list [5];
			power = field.double_value;

			field = m_field_list [6];
			refreshTimes = field.int32_value;

			field = m_field_list [7];
			totalRefreshTimes = field.int32_value;

			field = m_field_list [8];
			rankAward = field.int32_value;

			field = m_field_list [9];
			// gradeAward is replaced by the list object the slot holds after decoding instead of
			// being filled element by element. The slot is then nulled so a later reset points it
			// at gradeAward again.
			gradeAward = field.object_value as List<int>;
			field.object_value = null;

			field = m_field_list [10];
			rankAwardState = field.int32_value;
		}

	}

}
