/*
 * Carries an integer position, posX and posY, as a pooled two-field message; Serialize copies it
 * into slots 0 and 1, and Deserialize reads it back after reset.
 */
using System;
using msg;

namespace msg
{
	public class SceneFireworksInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int posX;
		public int posY;

		public SceneFireworksInfo ()
		{
			m_field_size = 2;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.posX = 0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.posY = 0;
		}

		public void Dispose ()
		{
			// Hands the object back to the factory pool under its type name. It is not reset here;
			// the next Deserialize does that.
			ProtoFactory.Instance ().recycle_instance<SceneFireworksInfo> ("SceneFireworksInfo", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.posX;
			m_field_list [1].int32_value = this.posY;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.posX = field.int32_value;
			field = m_field_list [1];
			this.posY = field.int32_value;
		}

	}
}
