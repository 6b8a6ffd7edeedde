/*
 * Defines one pooled message carrying a code, five separate lists of YulingNode and a skill value,
 * in slots 0, 1 to 5 and 6. Each list follows the same steps on its own: reset disposes its nodes
 * and re-links its slot, and Serialize points its slot at the list. Deserialize moves the nodes
 * out of that list's slot and detaches it. The five blocks are copies of one another, so an added
 * list needs its own slot index in all three methods and a larger m_field_size.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class YulingList : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public List<YulingNode> qinglong = new List<YulingNode>();
		public List<YulingNode> zhuque = new List<YulingNode>();
		public List<YulingNode> whiteTiger = new List<YulingNode>();
		public List<YulingNode> tortoise = new List<YulingNode>();
		public List<YulingNode> kylin = new List<YulingNode>();
		public int skill;

		public YulingList()
		{
			// Seven slots: code at 0; qinglong, zhuque, whiteTiger, tortoise and kylin at 1 to 5;
			// skill at 6. Another list would raise this value so that reset can index the new
			// slot.
			m_field_size = 7ul;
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
			// All five list slots carry the same element type name, so the slot index alone
			// decides which list a slot fills.
			protoField.field_type_name = "YulingNode";
			// Nodes are disposed before the clear. With qinglong holding 2 nodes and kylin none,
			// reset makes two recycle_instance calls for qinglong and skips the loop for kylin.
			if (this.qinglong != null && this.qinglong.Count > 0)
			{
				for (int i = 0; i < this.qinglong.Count; i++)
				{
					this.qinglong[i].Dispose();
				}
				this.qinglong.Clear();
			}
			// A slot nulled by an earlier Deserialize is linked back to qinglong; a slot still
			// holding a list is cleared in place.
			if (protoField.object_value == null)
			{
				protoField.object_value = this.qinglong;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[2];
			protoField.field_type = 108ul;
			protoField.field_type_name = "YulingNode";
			if (this.zhuque != null && this.zhuque.Count > 0)
			{
				for (int j = 0; j < this.zhuque.Count; j++)
				{
					this.zhuque[j].Dispose();
				}
				this.zhuque.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.zhuque;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[3];
			protoField.field_type = 108ul;
			protoField.field_type_name = "YulingNode";
			if (this.whiteTiger != null && this.whiteTiger.Count > 0)
			{
				for (int k = 0; k < this.whiteTiger.Count; k++)
				{
					this.whiteTiger[k].Dispose();
				}
				this.whiteTiger.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.whiteTiger;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[4];
			protoField.field_type = 108ul;
			protoField.field_type_name = "YulingNode";
			if (this.tortoise != null && this.tortoise.Count > 0)
			{
				for (int l = 0; l < this.tortoise.Count; l++)
				{
					this.tortoise[l].Dispose();
				}
				this.tortoise.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.tortoise;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[5];
			protoField.field_type = 108ul;
			protoField.field_type_name = "YulingNode";
			if (this.kylin != null && this.kylin.Count > 0)
			{
				for (int m = 0; m < this.kylin.Count; m++)
				{
					this.kylin[m].Dispose();
				}
				this.kylin.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.kylin;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[6];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.skill = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<YulingList>("YulingList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.code;
			base.m_field_list[1].object_value = this.qinglong;
			base.m_field_list[2].object_value = this.zhuque;
			base.m_field_list[3].object_value = this.whiteTiger;
			base.m_field_list[4].object_value = this.tortoise;
			base.m_field_list[5].object_value = this.kylin;
			base.m_field_list[6].int32_value = this.skill;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			// One IList variable serves all five slots; each block reassigns it before use, so no
			// block reads the list of a previous slot.
			IList list = null;
			protoField = base.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = base.m_field_list[1];
			list = (protoField.object_value as IList);
			// Detaching the slot before copying lets the next reset link it back to qinglong.
			// Elements that are not YulingNode are added as null, and the source list is cleared
			// without disposing the nodes now held by qinglong.
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.qinglong.Add((list[i] as YulingNode));
				}
				list.Clear();
			}
			protoField = base.m_field_list[2];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int j = 0; j < list.Count; j++)
				{
					this.zhuque.Add((list[j] as YulingNode));
				}
				list.Clear();
			}
			protoField = base.m_field_list[3];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int k = 0; k < list.Count; k++)
				{
					this.whiteTiger.Add((list[k] as YulingNode));
				}
				list.Clear();
			}
			protoField = base.m_field_list[4];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int l = 0; l < list.Count; l++)
				{
					this.tortoise.Add((list[l] as YulingNode));
				}
				list.Clear();
			}
			protoField = base.m_field_list[5];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int m = 0; m < list.Count; m++)
				{
					this.kylin.Add((list[m] as YulingNode));
				}
				list.Clear();
			}
			protoField = base.m_field_list[6];
			this.skill = protoField.int32_value;
		}
	}
}
