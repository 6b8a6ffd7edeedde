/*
 * Defines four pooled messages on the same slot-mirroring scheme: two flat info records of
 * integers and doubles, one of which also nests an UnlockFayin, and two holders of lists of nested
 * messages. A nested object or list lives both in a public field and in an m_field_list slot.
 * Reset puts the field's object back in the slot, and Serialize points the slot at the field.
 * Deserialize moves whatever the stream produced out of the slot into the field and then empties
 * the slot. List elements are pooled objects, so clearing a list in reset also recycles what it
 * held.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class FayinCJInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public double freeRemainTm;
		public UnlockFayin unlockFayin = (ProtoFactory.Instance().create_instance("UnlockFayin") as UnlockFayin);

		public int onceGold;
		public int tenTimesGold;
		public double propItemId;
		public int onceProp;
		public int tenTimesProp;

		public FayinCJInfo()
		{
			// Eight slots cover indices 0 to 7; the nested unlockFayin takes slot 2, so onceGold
			// and the fields after it start at slot 3.
			m_field_size = 8ul;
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
			// freeRemainTm and propItemId go through double_value, and their slots get type code 6
			// rather than the 1 used for int32_value slots.
			protoField.field_type = 6ul;
			protoField.double_value = 0.0;
			this.freeRemainTm = 0.0;
			protoField = base.m_field_list[2];
			// A nested-message slot records its type name, the same string passed to
			// create_instance, alongside the object itself.
			protoField.field_type = 8ul;
			protoField.field_type_name = "UnlockFayin";
			// Reuses the existing UnlockFayin, so a reset does not allocate; the null branch
			// covers a field left null by a failed cast in Deserialize.
			if (this.unlockFayin != null)
			{
				this.unlockFayin.reset();
			}
			else
			{
				this.unlockFayin = (ProtoFactory.Instance().create_instance("UnlockFayin") as UnlockFayin);
			}
			protoField.object_value = this.unlockFayin;
			protoField = base.m_field_list[3];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.onceGold = 0;
			protoField = base.m_field_list[4];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.tenTimesGold = 0;
			protoField = base.m_field_list[5];
			protoField.field_type = 6ul;
			protoField.double_value = 0.0;
			this.propItemId = 0.0;
			protoField = base.m_field_list[6];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.onceProp = 0;
			protoField = base.m_field_list[7];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.tenTimesProp = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FayinCJInfo>("FayinCJInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.code;
			base.m_field_list[1].double_value = this.freeRemainTm;
			base.m_field_list[2].object_value = this.unlockFayin;
			base.m_field_list[3].int32_value = this.onceGold;
			base.m_field_list[4].int32_value = this.tenTimesGold;
			base.m_field_list[5].double_value = this.propItemId;
			base.m_field_list[6].int32_value = this.onceProp;
			base.m_field_list[7].int32_value = this.tenTimesProp;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = base.m_field_list[1];
			this.freeRemainTm = protoField.double_value;
			protoField = base.m_field_list[2];
			// Recycles the instance that reset just put in slot 2, then adopts the object
			// unserialize_stream left there; a value that is not an UnlockFayin becomes null
			// through the as cast.
			if (this.unlockFayin != null)
			{
				this.unlockFayin.Dispose();
			}
			this.unlockFayin = (protoField.object_value as UnlockFayin);
			// Nulling the slot keeps the field as the sole reference, and reset and Serialize
			// reassign the slot from it.
			protoField.object_value = null;
			protoField = base.m_field_list[3];
			this.onceGold = protoField.int32_value;
			protoField = base.m_field_list[4];
			this.tenTimesGold = protoField.int32_value;
			protoField = base.m_field_list[5];
			this.propItemId = protoField.double_value;
			protoField = base.m_field_list[6];
			this.onceProp = protoField.int32_value;
			protoField = base.m_field_list[7];
			this.tenTimesProp = protoField.int32_value;
		}
	}

	public class FayinCJ : ProtoMessage, IDisposable, IObjectInPool
	{
		/// <summary>
		/// This list object itself is placed in slot 0, not a copy, so the slot and fayins are the
		/// same list between reset and Deserialize.
		/// </summary>
		public List<Fayin> fayins = new List<Fayin>();
		public int piece;
		public double freeRemainTm;

		public FayinCJ()
		{
			m_field_size = 3ul;
			this.init_fields();
			this.reset();
		}

		public void reset()
		{
			ProtoField protoField = base.m_field_list[0];
			protoField.field_type = 108ul;
			protoField.field_type_name = "Fayin";
			// Each Fayin is disposed before the clear, so the elements go to ProtoFactory instead
			// of just being dropped; a null or empty list skips the loop.
			if (this.fayins != null && this.fayins.Count > 0)
			{
				for (int i = 0; i < this.fayins.Count; i++)
				{
					this.fayins[i].Dispose();
				}
				this.fayins.Clear();
			}
			// An empty slot, as left by Deserialize, is pointed at fayins. Otherwise the list
			// already in the slot is cleared in place, and that list is fayins itself whenever the
			// slot still holds it.
			if (protoField.object_value == null)
			{
				protoField.object_value = this.fayins;
			}
			else
			{
				(protoField.object_value as IList).Clear();
			}
			protoField = base.m_field_list[1];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.piece = 0;
			protoField = base.m_field_list[2];
			protoField.field_type = 6ul;
			protoField.double_value = 0.0;
			this.freeRemainTm = 0.0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<FayinCJ>("FayinCJ", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].object_value = this.fayins;
			base.m_field_list[1].int32_value = this.piece;
			base.m_field_list[2].double_value = this.freeRemainTm;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			IList list = null;
			protoField = base.m_field_list[0];
			// The slot is detached before its elements are copied, so it no longer shares the
			// list. Elements that are not of type Fayin are added as null.
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.fayins.Add((list[i] as Fayin));
				}
				// Clearing the source drops its references without disposing the elements, since
				// fayins now holds them.
				list.Clear();
			}
			protoField = base.m_field_list[1];
			this.piece = protoField.int32_value;
			protoField = base.m_field_list[2];
			this.freeRemainTm = protoField.double_value;
		}
	}



	public class EquipCJInfo : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int onceGold;
		public int tenTimesGold;
		public int score;
		public double freeTm;
		public double propItemId;
		public int onceProp;
		public int tenTimesProp;

		public EquipCJInfo()
		{
			// All eight slots hold plain numbers: six int32 values and two doubles, freeTm at 4
			// and propItemId at 5, so there is no nested object to recycle.
			m_field_size = 8ul;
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
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.onceGold = 0;
			protoField = base.m_field_list[2];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.tenTimesGold = 0;
			protoField = base.m_field_list[3];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.score = 0;
			protoField = base.m_field_list[4];
			protoField.field_type = 6ul;
			protoField.double_value = 0.0;
			this.freeTm = 0.0;
			protoField = base.m_field_list[5];
			protoField.field_type = 6ul;
			protoField.double_value = 0.0;
			this.propItemId = 0.0;
			protoField = base.m_field_list[6];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.onceProp = 0;
			protoField = base.m_field_list[7];
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.tenTimesProp = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EquipCJInfo>("EquipCJInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.code;
			base.m_field_list[1].int32_value = this.onceGold;
			base.m_field_list[2].int32_value = this.tenTimesGold;
			base.m_field_list[3].int32_value = this.score;
			base.m_field_list[4].double_value = this.freeTm;
			base.m_field_list[5].double_value = this.propItemId;
			base.m_field_list[6].int32_value = this.onceProp;
			base.m_field_list[7].int32_value = this.tenTimesProp;
			base.serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting before unserialize_stream makes a slot the stream leaves alone read back
			// as zero, not as a value from an earlier use of this instance.
			this.reset();
			base.unserialize_stream(stream);
			ProtoField protoField = null;
			protoField = base.m_field_list[0];
			this.code = protoField.int32_value;
			protoField = base.m_field_list[1];
			this.onceGold = protoField.int32_value;
			protoField = base.m_field_list[2];
			this.tenTimesGold = protoField.int32_value;
			protoField = base.m_field_list[3];
			this.score = protoField.int32_value;
			protoField = base.m_field_list[4];
			this.freeTm = protoField.double_value;
			protoField = base.m_field_list[5];
			this.propItemId = protoField.double_value;
			protoField = base.m_field_list[6];
			this.onceProp = protoField.int32_value;
			protoField = base.m_field_list[7];
			this.tenTimesProp = protoField.int32_value;
		}
	}

	public class EquipCJBag : ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;
		public int size;
		/// <summary>
		/// itemList takes slot 2, after code and size; size is serialized from its own field and is
		/// never derived from itemList.Count.
		/// </summary>
		public List<SingleItem> itemList = new List<SingleItem>();

		public EquipCJBag()
		{
			m_field_size = 3ul;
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
			protoField.field_type = 1ul;
			protoField.int32_value = 0;
			this.size = 0;
			protoField = base.m_field_list[2];
			protoField.field_type = 108ul;
			protoField.field_type_name = "SingleItem";
			// Same ownership rule as in FayinCJ.reset: each SingleItem goes back through Dispose
			// before the list is emptied and the slot re-linked or cleared.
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
			ProtoFactory.Instance().recycle_instance<EquipCJBag>("EquipCJBag", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			base.m_field_list[0].int32_value = this.code;
			base.m_field_list[1].int32_value = this.size;
			base.m_field_list[2].object_value = this.itemList;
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
			this.size = protoField.int32_value;
			protoField = base.m_field_list[2];
			list = (protoField.object_value as IList);
			protoField.object_value = null;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					this.itemList.Add((list[i] as SingleItem));
				}
				list.Clear();
			}
		}
	}
}
