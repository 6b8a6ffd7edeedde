/*
 * Defines three pooled messages about scored items: a SingleItem list with a score, one SingleItem
 * paired with a score, and a store holding a list of those pairs. Nesting is two levels deep in
 * EquipCJScoreStore. Its reset recycles each EquipScore, while the SingleItem inside each entry is
 * handled by EquipScore's own reset and Deserialize. In EquipCJList and EquipScore, the nested
 * value takes slot 0 and score takes slot 1, the reverse of the declaration order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class EquipCJList : ProtoMessage, IDisposable, IObjectInPool
	{
		public int score;
		public List<SingleItem> itemList = new List<SingleItem>();

		public EquipCJList()
		{
			m_field_size = 2ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 108ul;
			protoField.field_type_name = "SingleItem";
			// Each SingleItem is returned to ProtoFactory before the clear; a null or empty list
			// skips straight to linking the slot.
			if (this.itemList != null && this.itemList.Count > 0)
			{
				for (int i = 0; i < this.itemList.Count; i++)
				{
					this.itemList[i].Dispose();
				}
				this.itemList.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.itemList;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.score = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipCJList>("EquipCJList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].object_value = this.itemList;
			base.m_field_list[1].int32_value = this.score;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			IList list = null;
			protoField = base.m_field_list[0];
			list = (protoField.object_value as IList);
			// Slot 0 is detached before copying so the next reset re-links it to itemList. The
			// source list is then cleared without disposing the items that itemList now holds.
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.itemList.Add((list[i] as SingleItem));
				}
				list.Clear();
			}
			protoField = base.m_field_list[1];
			this.score = protoField.int32_value;
		}
	}

	public class EquipScore : ProtoMessage, IDisposable, IObjectInPool
	{
		public int score;
		/// <summary>
		/// Created before the constructor body runs, so reset resets this instance rather than
		/// allocating another.
		/// </summary>
		public SingleItem item = (ProtoFactory.Instance().create_instance("SingleItem") as SingleItem);


		public EquipScore()
		{
			m_field_size = 2ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 8ul;
			protoField.field_type_name = "SingleItem";
			if (this.item != null)
			{
				this.item.reset();
			}
			else
			{
				this.item = (ProtoFactory.Instance().create_instance("SingleItem") as SingleItem);
			}
			protoField.object_value = this.item;
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.score = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipScore>("EquipScore", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].object_value = this.item;
			base.m_field_list[1].int32_value = this.score;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			// The SingleItem that reset placed in slot 0 is recycled and replaced by the one
			// unserialize_stream left there. A value that is not a SingleItem leaves item null
			// until the next reset creates one.
			if (this.item != null)
			{
				this.item.Dispose();
			}
			this.item = (protoField.object_value as SingleItem);
			protoField.object_value = null;
			protoField = base.m_field_list[1];
			this.score = protoField.int32_value;
		}
	}

	public class EquipCJScoreStore : ProtoMessage, IDisposable, IObjectInPool
	{
		public List<EquipScore> itemList = new List<EquipScore>();

		public EquipCJScoreStore()
		{
			m_field_size = 1ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 108ul;
			protoField.field_type_name = "EquipScore";
			// Disposing an EquipScore only recycles the wrapper; EquipScore.Dispose as shown calls
			// recycle_instance and does not touch its item.
			if (this.itemList != null && this.itemList.Count > 0)
			{
				for (int i = 0; i < this.itemList.Count; i++)
				{
					this.itemList[i].Dispose();
				}
				this.itemList.Clear();
			}
			if (protoField.object_value == null)
			{
				protoField.object_value = this.itemList;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipCJScoreStore>("EquipCJScoreStore", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].object_value = this.itemList;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			IList list = null;
			protoField = base.m_field_list[0];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.itemList.Add((list[i] as EquipScore));
				}
				list.Clear();
			}
		}
	}
}
