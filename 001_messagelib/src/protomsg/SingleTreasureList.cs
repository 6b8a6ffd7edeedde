/*
 * Carries a list of SingleTreasureBoss messages in slot 0 and a tm double in slot 1. reset
 * recycles the held bosses and empties the list. Serialize points the slot at bossList before
 * writing. Deserialize resets, decodes, and appends the decoded bosses to bossList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class SingleTreasureList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<SingleTreasureBoss> bossList = new List<SingleTreasureBoss>();
		public double tm;

		public SingleTreasureList ()
		{
			m_field_size = 2;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 108;
			field.field_type_name = "SingleTreasureBoss";
			if(bossList != null && bossList.Count > 0)
			{
				for(int i=0; i<bossList.Count; i++)
				{
					bossList[i].Dispose();
				}
				bossList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = bossList;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}

			field = m_field_list [1];
			field.field_type = 6;
			field.double_value = 0;
			tm = 0;

		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<SingleTreasureList>("SingleTreasureList", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].object_value = bossList;
			m_field_list [1].double_value = tm;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			IList list = null;
			field = m_field_list [0];
			// Decoded bosses are appended to the emptied bossList, and then the slot is nulled and
			// the decoded list cleared. For example, two decoded bosses give bossList.Count of 2.
			// The slot is pointed back at bossList by the next reset or Serialize.
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i=0; i<list.Count; i++)
				{
					bossList.Add(list[i] as SingleTreasureBoss);
				}
				list.Clear();
			}

			field = m_field_list [1];
			tm = field.double_value;
		}

	}

}
