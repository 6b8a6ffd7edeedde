/*
 * Defines a pooled two-integer node message and a list message holding a code and a list of those
 * nodes. QitianList owns its nodes: reset disposes them back to ProtoFactory. Deserialize moves
 * the nodes produced in slot 1 into nodeList and detaches that slot. Both classes keep public
 * fields and m_field_list slots in step, copying fields into slots in Serialize and slots into
 * fields in Deserialize.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class QitianNode : ProtoMessage, IDisposable, IObjectInPool
	{
		public int id;
		public int state;

		public QitianNode()
		{
			m_field_size = 2ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.id = 0;
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.state = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<QitianNode>("QitianNode", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.id;
			base.m_field_list[1].int32_value = this.state;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			this.id = protoField.int32_value;
			protoField = base.m_field_list[1];
			this.state = protoField.int32_value;
		}
	}


	public class QitianList : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public List<QitianNode> nodeList = new List<QitianNode>();

		public QitianList()
		{
			m_field_size = 2ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.code = 0;
			protoField = base.m_field_list[1];
			protoField.field_type = 108ul;
			protoField.field_type_name = "QitianNode";
			// Disposing each node before the clear returns it to ProtoFactory. With three nodes in
			// nodeList, reset makes three recycle_instance calls, and the list ends at Count 0.
			if (this.nodeList != null && this.nodeList.Count > 0)
			{
				for (int i = 0; i < this.nodeList.Count; i++)
				{
					this.nodeList[i].Dispose();
				}
				this.nodeList.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.nodeList;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<QitianList>("QitianList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.code;
			base.m_field_list[1].object_value = this.nodeList;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			IList list = null;
			protoField = base.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = base.m_field_list[1];
			// Slot 1 is emptied before the copy so the next reset re-links it to nodeList. The
			// source list is then cleared without disposing anything, since the nodes now belong
			// to nodeList.
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.nodeList.Add((list[i] as QitianNode));
				}
				list.Clear();
			}
		}
	}
}
