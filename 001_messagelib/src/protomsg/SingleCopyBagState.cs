/*
 * Carries a single list of int map ids in slot 0 with type code 101. reset clears it. Serialize
 * points the slot at mapIds and writes it. Deserialize takes over the decoded list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class SingleCopyBagState : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<int> mapIds = new List<int>();

		public SingleCopyBagState ()
		{
			m_field_size = 1;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 101;
			mapIds.Clear();
			if(field.object_value == null)
			{
				field.object_value = mapIds;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<SingleCopyBagState>("SingleCopyBagState", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].object_value = mapIds;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			field = m_field_list [0];
			// mapIds becomes the list object the slot holds after decoding, not a copy. Nulling
			// the slot lets reset point it back at mapIds.
			mapIds = field.object_value as List<int>;
			field.object_value = null;
		}

	}

}
