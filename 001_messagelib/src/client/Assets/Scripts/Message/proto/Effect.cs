/*
 * Describes one effect with integer ids and types, a double restTime and a list of float args, as
 * a pooled six-field message. The args list is shared with field slot 5 by reference. reset links
 * the slot to args when the slot is empty, and Serialize points the slot at args. Deserialize
 * takes over whatever list the slot holds and detaches it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using msg;

namespace msg
{
	public class Effect : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public int resId;
		public int type;
		public int childType;
		public double restTime;
		/// <summary>
		/// Created once with the object and cleared in place by reset, so a caller holding this
		/// list from an earlier message sees it emptied by the next reset or Deserialize.
		/// </summary>
		public List<float> args = new List<float>();

		public Effect ()
		{
			m_field_size = 6;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.id = 0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.resId = 0;
			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
			field = m_field_list [3];
			field.field_type = 1;
			field.int32_value = 0;
			this.childType = 0;
			field = m_field_list [4];
			field.field_type = 6;
			field.double_value = 0.0;
			this.restTime = 0.0;
			field = m_field_list [5];
			field.field_type = 105;
			args.Clear ();
			// If the slot already holds a list, that list is cleared instead of replaced, so the
			// slot keeps its own list object.
			if (field.object_value == null)
				field.object_value = args;
			else
				(field.object_value as IList).Clear ();
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<Effect> ("Effect", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.id;
			m_field_list [1].int32_value = this.resId;
			m_field_list [2].int32_value = this.type;
			m_field_list [3].int32_value = this.childType;
			m_field_list [4].double_value = this.restTime;
			m_field_list [5].object_value = this.args;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.id = field.int32_value;
			field = m_field_list [1];
			this.resId = field.int32_value;
			field = m_field_list [2];
			this.type = field.int32_value;
			field = m_field_list [3];
			this.childType = field.int32_value;
			field = m_field_list [4];
			this.restTime = field.double_value;
			field = m_field_list [5];
			// After this, args is the list the decoder left in slot 5, and the slot is detached so
			// only the field refers to it.
			args = field.object_value as List<float>;
			field.object_value = null;
		}

	}
}
