/*
 * Carries an object id, a skill id and integer destination coordinates desX and desY as a pooled
 * four-field message. Serialize copies the four fields into slots 0 to 3 in that order, and
 * Deserialize reads them back in the same order after reset. The two methods must therefore keep
 * the same slot indexes.
 */
using System;
using msg;

namespace msg
{
	public class InstantMove : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public int skillId;
		public int desX;
		public int desY;

		public InstantMove ()
		{
			// Set before init_fields. reset indexes slots up to 3, so this count must grow with
			// any added field.
			m_field_size = 4;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0.0;
			this.objId = 0.0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.skillId = 0;
			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			this.desX = 0;
			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			this.desY = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<InstantMove> ("InstantMove", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.objId;
			m_field_list [1].int32_value = this.skillId;
			m_field_list [2].int32_value = this.desX;
			m_field_list [3].int32_value = this.desY;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.objId = field.double_value;
			field = m_field_list [1];
			this.skillId = field.int32_value;
			field = m_field_list [2];
			this.desX = field.int32_value;
			field = m_field_list [3];
			this.desY = field.int32_value;
		}

	}
}
