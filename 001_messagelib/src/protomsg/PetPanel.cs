/*
 * Carries wave and restTime ints around a list of SingleItem messages held in slot 1. reset
 * returns old items to the pool and empties the list. Serialize points the slots at the current
 * values and writes them. Deserialize resets, decodes with unserialize_stream, and moves the
 * decoded items into itemList. Dispose recycles the panel itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class PetPanel : ProtoMessage, IDisposable, IObjectInPool
	{
		public int wave;
		public List<SingleItem> itemList = new List<SingleItem>();
		public int restTime;

		public PetPanel ()
		{
			m_field_size = 3;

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
			// holds is only cleared, and Serialize points the slot back at itemList before
			// writing.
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
			field.field_type = 1;
			field.int32_value = 0;
			restTime = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<PetPanel>("PetPanel", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = wave;
			m_field_list [1].object_value = itemList;
			m_field_list [2].int32_value = restTime;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			IList list = null;
			field = m_field_list [0];
			wave = field.int32_value;

			field = m_field_list [1];
			// Decoded elements are appended to itemList, which reset has just emptied. For
			// example, three decoded SingleItem entries leave itemList.Count at 3. The slot is
			// nulled and the decoded list cleared, so neither keeps references to the items.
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

			field = m_field_list [2];
			restTime = field.int32_value;
		}

	}

}
