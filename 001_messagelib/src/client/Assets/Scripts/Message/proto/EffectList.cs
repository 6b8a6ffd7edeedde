/*
 * Groups a list of pooled Effect messages under one object id. reset returns every held Effect to
 * the pool before clearing the list. Deserialize moves the decoded Effects from slot 1 into
 * effectList, so this message holds its items until the next reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using msg;

namespace msg
{
	public class EffectList : ProtoMessage, IDisposable, IObjectInPool
	{
		public double objId;
		public List<Effect> effectList = new List<Effect> ();

		public EffectList ()
		{
			m_field_size = 2;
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
			field.field_type = 108;
			field.field_type_name = "Effect";

			// Disposing here means Effect objects taken from this list must not be kept past the
			// next reset or Deserialize, since they have been returned to the pool.
			if (effectList != null && effectList.Count > 0) {
				for (int i = 0; i < effectList.Count; i++) {
					effectList [i].Dispose ();
				}
				effectList.Clear ();
			}

			if (field.object_value == null)
				field.object_value = effectList;
			else
				(field.object_value as IList).Clear ();
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<EffectList> ("EffectList", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.objId;
			m_field_list [1].object_value = this.effectList;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			IList tmpList = null;
			field = m_field_list [0];
			this.objId = field.double_value;
			field = m_field_list [1];
			tmpList = field.object_value as IList;
			field.object_value = null;
			// The decoded list is detached from the slot, its items are copied into effectList,
			// and then it is emptied.
			if (tmpList != null) {
				for (int i = 0; i < tmpList.Count; i++) {
					effectList.Add (tmpList [i] as Effect);
				}
				tmpList.Clear ();
			}
		}

	}
}
