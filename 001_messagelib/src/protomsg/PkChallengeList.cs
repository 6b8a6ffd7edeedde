/*
 * Carries an int code and a list of PkChallenge messages in slots 0 and 1. reset disposes the held
 * challenges and empties the list. Serialize points slot 1 at challengeList and writes it.
 * Deserialize resets, decodes, and appends the decoded challenges to challengeList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class PkChallengeList : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public List<PkChallenge> challengeList = new List<PkChallenge>();

		public PkChallengeList ()
		{
			m_field_size = 2;

			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			code = 0;

			field = m_field_list [1];
			field.field_type = 108;
			field.field_type_name = "PkChallenge";
			// Each PkChallenge is recycled before the list is cleared, so a pooled list message
			// does not carry entries from its last use.
			if(challengeList != null && challengeList.Count > 0)
			{
				for(int i=0; i<challengeList.Count; i++)
				{
					challengeList[i].Dispose();
				}
				challengeList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = challengeList;
			}
			else
			{
				IList list = field.object_value as IList;
				list.Clear();
			}
		}

		public void Dispose ()
		{
			ProtoFactory.Instance().recycle_instance<PkChallengeList>("PkChallengeList", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = code;
			m_field_list [1].object_value = challengeList;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();

			unserialize_stream (stream);

			ProtoField field = null;
			IList list = null;
			field = m_field_list [0];
			code = field.int32_value;

			field = m_field_list [1];
			// The decoded elements are appended to the freshly emptied challengeList, and then the
			// slot is nulled and the decoded list cleared. Five decoded challenges, for example,
			// give a Count of 5.
			list = field.object_value as IList;
			field.object_value = null;
			if(list != null)
			{
				for(int i=0; i<list.Count; i++)
				{
					challengeList.Add(list[i] as PkChallenge);
				}
				list.Clear();
			}
		}

	}

}
