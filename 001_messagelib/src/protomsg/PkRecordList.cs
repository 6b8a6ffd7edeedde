/*
 * Wraps a single list of PkRecord messages in slot 0. reset disposes held records and empties the
 * list. Serialize points the slot at recordList and writes it. Deserialize resets, decodes, and
 * moves the decoded records into recordList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class PkRecordList : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<PkRecord> recordList = new List<PkRecord>();

		public PkRecordList ()
		{
			m_field_size = 1;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 108;
			field.field_type_name = "PkRecord";
			// Records are recycled before the list is cleared, so reuse does not keep stale
			// entries.
			if(recordList != null && recordList.Count > 0)
			{
				for(int i=0; i<recordList.Count; i++)
				{
					recordList[i].Dispose();
				}
				recordList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = recordList;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<PkRecordList>("PkRecordList", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].object_value = recordList;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			IList list = null;
			field = m_field_list [0];
			// The decoded records are appended to the emptied recordList, and then the slot is
			// nulled and the decoded list cleared. With no decoded list, recordList stays empty.
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i=0; i<list.Count; i++)
				{
					recordList.Add(list[i] as PkRecord);
				}
				list.Clear();
			}
		}

	}

}
