/*
 * Carries restTime and evil ints, a list of SingleItem messages in slot 2, and an exp double in
 * slot 3. reset recycles the held items and zeroes everything. Serialize copies the fields into
 * the slots and writes them. Deserialize resets, decodes, and moves the slot values and decoded
 * items back into the fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class XiLianPanel : ProtoMessage, IDisposable, IObjectInPool
	{
		public int restTime;
		public int evil;
		public List<SingleItem> itemList = new List<SingleItem>();
		public double exp;

		public XiLianPanel ()
		{
			m_field_size = 4;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			restTime = 0;

			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			evil = 0;

			field = m_field_list [2];
			field.field_type = 108;
			field.field_type_name = "SingleItem";
			if(itemList != null && itemList.Count > 0)
			{
				for(int i=0; i<itemList.Count; i++)
				{
					itemList[i].Dispose();
				}
				itemList.Clear();
			}
			// If the slot holds no list, it is pointed at itemList. Otherwise the list it already
			// holds is only cleared, and Serialize points it back at itemList before writing.
			if(field.object_value == null)
			{
				field.object_value = itemList;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}

			field = m_field_list [3];
			field.field_type = 6;
			field.double_value = 0;
			exp = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<XiLianPanel>("XiLianPanel", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = restTime;
			m_field_list [1].int32_value = evil;
			m_field_list [2].object_value = itemList;
			m_field_list [3].double_value = exp;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			IList list = null;
			field = m_field_list [0];
			restTime = field.int32_value;

			field = m_field_list [1];
			evil = field.int32_value;

			field = m_field_list [2];
			// Decoded items are appended to the emptied itemList, and then the slot is nulled and
			// the decoded list cleared. A missing list leaves itemList empty.
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i=0; i<list.Count; i++)
				{
					itemList.Add(list[i] as SingleItem);
				}
				list.Clear();
			}

			field = m_field_list [3];
			exp = field.double_value;
		}

	}

}
