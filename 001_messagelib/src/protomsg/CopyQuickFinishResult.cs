/*
 * Carries one result made of a nested CopyInfo message, a list of Items, an exp double and a score
 * int, each mirrored into one of four ProtoField slots. Serialize copies the fields into the slots
 * before serialize_stream writes them. Deserialize resets, lets unserialize_stream fill the slots,
 * then moves the slot values back into the fields. Dispose hands the instance back to the
 * ProtoFactory pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class CopyQuickFinishResult : ProtoMessage, IDisposable, IObjectInPool
	{
		public CopyInfo copyInfo = ProtoFactory.Instance().create_instance("CopyInfo") as CopyInfo;
		public List<Items> itemList = new List<Items>();
		public double exp;
		public int score;

		public CopyQuickFinishResult ()
		{
			m_field_size = 4;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 8;
			field.field_type_name = "CopyInfo";
			if(copyInfo != null)
			{
				copyInfo.reset();
			}
			else
			{
				copyInfo = ProtoFactory.Instance().create_instance("CopyInfo") as CopyInfo;
			}
			field.object_value = copyInfo;

			field = m_field_list [1];
			field.field_type = 108;
			field.field_type_name = "Items";
			// Items still held are passed to Dispose before the list is emptied, so a reused
			// message starts with no entries and the old items go back to the pool.
			if(itemList != null && itemList.Count > 0)
			{
				for(int i=0; i<itemList.Count; i++)
				{
					itemList[i].Dispose();
				}
				itemList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = itemList;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}

			field = m_field_list [2];
			field.field_type = 6;
			field.double_value = 0;
			exp = 0;

			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			score = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<CopyQuickFinishResult>("CopyQuickFinishResult", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].object_value = copyInfo;
			m_field_list [1].object_value = itemList;
			m_field_list [2].double_value = exp;
			m_field_list [3].int32_value = score;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			IList list = null;
			field = m_field_list [0];
			if(copyInfo != null)
			{
				copyInfo.Dispose();
			}
			// copyInfo now refers to the decoded object; if that is not a CopyInfo, the as cast
			// gives null and the next reset creates a fresh one. Nulling the slot lets reset point
			// it back at copyInfo.
			copyInfo = field.object_value as CopyInfo;
			field.object_value = null;

			field = m_field_list [1];
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i=0; i<list.Count; i++)
				{
					itemList.Add(list[i] as Items);
				}
				list.Clear();
			}

			field = m_field_list [2];
			exp = field.double_value;

			field = m_field_list [3];
			score = field.int32_value;
		}

	}

}
