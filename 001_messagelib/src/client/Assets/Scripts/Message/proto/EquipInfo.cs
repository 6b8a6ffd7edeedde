/*
 * Defines the pooled messages that describe an equipment item's attributes: scalar leaf messages
 * and two composites, StrongAttr and EquipAttr, that hold other messages and lists of them. Each
 * type keeps values in public fields and mirrors them into base class slots: Serialize copies
 * fields into slots and calls serialize_stream, while Deserialize resets, calls unserialize_stream
 * and copies slots back. Composites own their children. reset clears or disposes them, and
 * Deserialize recycles the old child, adopts the one decoded into the slot, then nulls the slot.
 * Children are obtained from and returned to ProtoFactory by type-name string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using msg;

namespace msg
{
	/// <summary>
	/// A key and float value pair; EquipAttr's blue and purple lists hold these.
	/// </summary>
	public class LegendAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public string key = "";
		public float value;

		public LegendAttr ()
		{
			m_field_size = 2;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 7;
			field.string_value = "";
			key = "";
			field = m_field_list [1];
			field.field_type = 5;
			field.float_value = 0.0f;
			this.value = 0.0f;
		}

		public void Dispose ()
		{
			// Returns the object to the factory pool under its type name; the object is not reset
			// here.
			ProtoFactory.Instance ().recycle_instance<LegendAttr> ("LegendAttr", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].string_value = this.key;
			m_field_list [1].float_value = this.value;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Reset first, so a pooled instance reused for a new message does not keep the
			// previous key or value when the stream leaves a slot unset.
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.key = field.string_value;
			field = m_field_list [1];
			this.value = field.float_value;
		}
	}

	/// <summary>
	/// Holds a maxLevel and two Attr sub-messages, one for the current level and one for the next,
	/// each created from the factory when the object is built.
	/// </summary>
	public class StrongAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public int maxLevel;
		/// <summary>
		/// Field initializers run before the constructor, so both Attr children already exist when
		/// reset first runs, and it takes the reset branch.
		/// </summary>
		public Attr curLvlAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
		public Attr nextLvlAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;

		public StrongAttr ()
		{
			m_field_size = 3;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.maxLevel = 0;
			field = m_field_list [1];
			field.field_type = 8;
			field.field_type_name = "Attr";
			// Reuses the existing child by resetting it. The create branch covers a null left by
			// Deserialize when slot 1 decoded to nothing or to a non-Attr object.
			if (this.curLvlAttr != null) {
				this.curLvlAttr.reset ();
			} else {
				this.curLvlAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
			}
			// The slot and the field refer to the same child object until Deserialize swaps them.
			field.object_value = this.curLvlAttr;
			field = m_field_list [2];
			field.field_type = 8;
			field.field_type_name = "Attr";
			if (this.nextLvlAttr != null) {
				this.nextLvlAttr.reset ();
			} else {
				this.nextLvlAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
			}
			field.object_value = this.nextLvlAttr;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<StrongAttr> ("StrongAttr", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.maxLevel;
			m_field_list [1].object_value = this.curLvlAttr;
			m_field_list [2].object_value = this.nextLvlAttr;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.maxLevel = field.int32_value;
			field = m_field_list [1];
			// The old child goes back to the pool before the decoded one from the slot replaces
			// it. Nulling the slot afterwards leaves the child referenced through the field rather
			// than the slot.
			if (this.curLvlAttr != null) {
				this.curLvlAttr.Dispose ();
			}
			this.curLvlAttr = field.object_value as Attr;
			field.object_value = null;
			field = m_field_list [2];
			if (this.nextLvlAttr != null) {
				this.nextLvlAttr.Dispose ();
			}
			this.nextLvlAttr = field.object_value as Attr;
			field.object_value = null;
		}

	}

	/// <summary>
	/// A flat eight-field stat record: a double itemId, integer and float stats, and an index. Slot
	/// order must stay the same across reset, Serialize and Deserialize.
	/// </summary>
	public class GemAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public double itemId;
		public int attack;
		public int critHurt;
		public float crit;
		public int hp;
		public int defense;
		public float hurtAvoid;
		public int index;

		public GemAttr ()
		{
			// reset touches slots 0 to 7, so this count of 8 must match.
			m_field_size = 8;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 6;
			field.double_value = 0.0;
			this.itemId = 0.0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.attack = 0;
			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			this.critHurt = 0;
			field = m_field_list [3];
			field.field_type = 5;
			field.float_value = 0.0f;
			this.crit = 0.0f;
			field = m_field_list [4];
			field.field_type = 1;
			field.int32_value = 0;
			this.hp = 0;
			field = m_field_list [5];
			field.field_type = 1;
			field.int32_value = 0;
			this.defense = 0;
			field = m_field_list [6];
			field.field_type = 5;
			field.float_value = 0.0f;
			this.hurtAvoid = 0.0f;
			field = m_field_list [7];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<GemAttr> ("GemAttr", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].double_value = this.itemId;
			m_field_list [1].int32_value = this.attack;
			m_field_list [2].int32_value = this.critHurt;
			m_field_list [3].float_value = this.crit;
			m_field_list [4].int32_value = this.hp;
			m_field_list [5].int32_value = this.defense;
			m_field_list [6].float_value = this.hurtAvoid;
			m_field_list [7].int32_value = this.index;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Reading after reset means any stat the stream does not set reads as zero. For
			// example, a gem received with only attack set comes back with hp 0.
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.itemId = field.double_value;
			field = m_field_list [1];
			this.attack = field.int32_value;
			field = m_field_list [2];
			this.critHurt = field.int32_value;
			field = m_field_list [3];
			this.crit = field.float_value;
			field = m_field_list [4];
			this.hp = field.int32_value;
			field = m_field_list [5];
			this.defense = field.int32_value;
			field = m_field_list [6];
			this.hurtAvoid = field.float_value;
			field = m_field_list [7];
			this.index = field.int32_value;
		}
	}

	/// <summary>
	/// An integer value with its maxValue, held as a child of EquipAttr in slot 10.
	/// </summary>
	public class JuebanAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public int value;
		public int maxValue;

		public JuebanAttr ()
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
			this.value = 0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.maxValue = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<JuebanAttr> ("JuebanAttr", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.value;
			m_field_list [1].int32_value = this.maxValue;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.value = field.int32_value;
			field = m_field_list [1];
			this.maxValue = field.int32_value;
		}
	}

	/// <summary>
	/// An index, a key, a float value and a validity flag; the flag travels in the int32 slot.
	/// </summary>
	public class JingcuiAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public int indel;
		public string key = "";
		public float value;
		public bool vaild;

		public JingcuiAttr ()
		{
			m_field_size = 4;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.indel = 0;
			field = m_field_list [1];
			field.field_type = 7;
			field.string_value = "";
			key = "";
			field = m_field_list [2];
			field.field_type = 5;
			field.float_value = 0.0f;
			this.value = 0.0f;
			field = m_field_list [3];
			// The flag has its own type code but is stored in int32_value, cleared here to 0,
			// which Deserialize reads as false.
			field.field_type = 10;
			field.int32_value = 0;
			this.vaild = false;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<JingcuiAttr> ("JingcuiAttr", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.indel;
			m_field_list [1].string_value = this.key;
			m_field_list [2].float_value = this.value;
			m_field_list [3].int32_value = (this.vaild == true) ? 1 : 0;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.indel = field.int32_value;
			field = m_field_list [1];
			this.key = field.string_value;
			field = m_field_list [2];
			this.value = field.float_value;
			field = m_field_list [3];
			// Any nonzero value reads as true, so a received 2 becomes true, and a re-serialized
			// copy sends 1.
			this.vaild = (field.int32_value == 0) ? false : true;
		}

	}

	/// <summary>
	/// The full equipment attribute record with eleven slots. It holds scalars, Attr children,
	/// lists of LegendAttr and GemAttr, and StrongAttr, TaozhuangAttr and JuebanAttr children, all
	/// pooled through ProtoFactory.
	/// </summary>
	public class EquipAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public float random;
		public int star;
		/// <summary>
		/// Each child is created from the factory at construction, before reset runs, so the first
		/// reset resets the children rather than creating new ones.
		/// </summary>
		public Attr baseAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
		public Attr maxBaseAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
		/// <summary>
		/// The three lists are created once per object and reused; reset disposes their items back
		/// to the pool and clears them.
		/// </summary>
		public List<LegendAttr> blueAttr = new List<LegendAttr> ();
		public List<LegendAttr> purpleAttr = new List<LegendAttr> ();
		public StrongAttr strongAttr = ProtoFactory.Instance ().create_instance ("StrongAttr") as StrongAttr;
		public int wearLevel;
		public List<GemAttr> gemListAttr = new List<GemAttr> ();
		public TaozhuangAttr tzAttr = ProtoFactory.Instance ().create_instance ("TaozhuangAttr") as TaozhuangAttr;
        public JuebanAttr juebanAttr = ProtoFactory.Instance ().create_instance ("JuebanAttr") as JuebanAttr;

        public EquipAttr ()
		{
            // Slots run from 0 to 10. Adding a field means raising this count and adding the slot
            // at the same index in reset, Serialize and Deserialize.
            m_field_size = 11;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 5;
			field.float_value = 0.0f;
			this.random = 0.0f;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.star = 0;
			field = m_field_list [2];
			field.field_type = 8;
			field.field_type_name = "Attr";
			if (this.baseAttr != null) {
				this.baseAttr.reset ();
			} else {
				this.baseAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
			}
			field.object_value = this.baseAttr;
			field = m_field_list [3];
			field.field_type = 8;
			field.field_type_name = "Attr";
			if (this.maxBaseAttr != null) {
				this.maxBaseAttr.reset ();
			} else {
				this.maxBaseAttr = ProtoFactory.Instance ().create_instance ("Attr") as Attr;
			}
			field.object_value = this.maxBaseAttr;
			field = m_field_list [4];
			field.field_type = 108;
			field.field_type_name = "LegendAttr";
			// Items are disposed before the list is cleared, so LegendAttr objects taken from
			// blueAttr must not be used after the next reset or Deserialize.
			if (this.blueAttr != null && this.blueAttr.Count > 0) {
				for (int i = 0; i < this.blueAttr.Count; i++) {
					blueAttr [i].Dispose ();
				}
				this.blueAttr.Clear ();
			}

			// If slot 4 still holds a list from earlier, that list is cleared in place; otherwise
			// the slot is linked to blueAttr.
			if (field.object_value == null)
				field.object_value = this.blueAttr;
			else
				(field.object_value as IList).Clear ();
			field = m_field_list [5];
			field.field_type = 108;
			field.field_type_name = "LegendAttr";
			if (this.purpleAttr != null && this.purpleAttr.Count > 0) {
				for (int i = 0; i < this.purpleAttr.Count; i++) {
					purpleAttr [i].Dispose ();
				}
				this.purpleAttr.Clear ();
			}
			if (field.object_value == null)
				field.object_value = this.purpleAttr;
			else
				(field.object_value as IList).Clear ();
			// StrongAttr.reset in turn resets its two Attr children, so one reset here clears the
			// whole nested tree.
			field = m_field_list [6];
			field.field_type = 8;
			field.field_type_name = "StrongAttr";
			if (this.strongAttr != null) {
				this.strongAttr.reset ();
			} else {
				this.strongAttr = ProtoFactory.Instance ().create_instance ("StrongAttr") as StrongAttr;
			}
			field.object_value = this.strongAttr;
			field = m_field_list [7];
			field.field_type = 1;
			field.int32_value = 0;
			this.wearLevel = 0;
			field = m_field_list [8];
			field.field_type = 108;
			field.field_type_name = "GemAttr";
			// GemAttr items are returned to the pool here, just like the LegendAttr lists.
			if (gemListAttr != null && gemListAttr.Count > 0) {
				for (int i = 0; i < gemListAttr.Count; i++) {
					gemListAttr [i].Dispose ();
				}
				gemListAttr.Clear ();
			}
			if (field.object_value == null)
				field.object_value = this.gemListAttr;
			else
				(field.object_value as IList).Clear ();
			field = m_field_list [9];
			field.field_type = 8;
			field.field_type_name = "TaozhuangAttr";
			// Same reuse-or-create pattern as the other children; the create branch handles a null
			// left by an earlier Deserialize.
			if (tzAttr != null) {
				tzAttr.reset ();
			} else {
				tzAttr = ProtoFactory.Instance ().create_instance ("TaozhuangAttr") as TaozhuangAttr;
			}
			field.object_value = this.tzAttr;
			field = m_field_list [10];
			field.field_type = 8;
			field.field_type_name = "JuebanAttr";
			if (juebanAttr != null) {
				juebanAttr.reset ();
			} else {
				juebanAttr = ProtoFactory.Instance ().create_instance ("JuebanAttr") as JuebanAttr;
			}
			field.object_value = this.juebanAttr;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<EquipAttr> ("EquipAttr", this);
		}

		/// <summary>
		/// Slots are repointed at the current lists and children before writing, since Deserialize
		/// nulls them and they may no longer match the fields.
		/// </summary>
		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].float_value = this.random;
			m_field_list [1].int32_value = this.star;
			m_field_list [2].object_value = this.baseAttr;
			m_field_list [3].object_value = this.maxBaseAttr;
			m_field_list [4].object_value = this.blueAttr;
			m_field_list [5].object_value = this.purpleAttr;
			m_field_list [6].object_value = this.strongAttr;
			m_field_list [7].int32_value = this.wearLevel;
			m_field_list [8].object_value = this.gemListAttr;
			m_field_list [9].object_value = this.tzAttr;
			m_field_list [10].object_value = this.juebanAttr;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			// Reset runs first, so all three lists are empty and their old items already disposed
			// before any decoded items are added.
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			IList tmpList = null;
			field = m_field_list [0];
			this.random = field.float_value;
			field = m_field_list [1];
			this.star = field.int32_value;
			field = m_field_list [2];
			// Each Attr child is recycled and then replaced by the decoded object from its slot.
			// If the slot holds no Attr, the field becomes null until the next reset creates one.
			if (this.baseAttr != null) {
				this.baseAttr.Dispose ();
			}
			this.baseAttr = field.object_value as Attr;
			field.object_value = null;
			field = m_field_list [3];
			if (this.maxBaseAttr != null) {
				this.maxBaseAttr.Dispose ();
			}
			this.maxBaseAttr = field.object_value as Attr;
			field.object_value = null;
			field = m_field_list [4];
			// The decoded list is detached from slot 4, and its items are copied into blueAttr.
			// The list is then emptied, so the items end up referenced through blueAttr.
			tmpList = field.object_value as IList;
			field.object_value = null;
			if (tmpList != null) {
				for (int i = 0; i < tmpList.Count; i++) {
					this.blueAttr.Add (tmpList [i] as LegendAttr);
				}
				tmpList.Clear ();
			}
			field = m_field_list [5];
			tmpList = field.object_value as IList;
			field.object_value = null;
			if (tmpList != null) {
				for (int i = 0; i < tmpList.Count; i++) {
					this.purpleAttr.Add (tmpList [i] as LegendAttr);
				}
				tmpList.Clear ();
			}
			field = m_field_list [6];
			if (this.strongAttr != null) {
				this.strongAttr.Dispose ();
			}
			this.strongAttr = field.object_value as StrongAttr;
			field.object_value = null;
			field = m_field_list [7];
			this.wearLevel = field.int32_value;
			field = m_field_list [8];
			tmpList = field.object_value as IList;
			field.object_value = null;
			if (tmpList != null) {
				for (int i = 0; i < tmpList.Count; i++) {
					this.gemListAttr.Add (tmpList [i] as GemAttr);
				}
				tmpList.Clear ();
			}
			// TaozhuangAttr and JuebanAttr in slots 9 and 10 follow the same dispose-then-adopt
			// step as the Attr children.
			field = m_field_list [9];
			if (this.tzAttr != null) {
				this.tzAttr.Dispose ();
			}
			this.tzAttr = field.object_value as TaozhuangAttr;
			field.object_value = null;
			field = m_field_list [10];
            if (juebanAttr != null)
            {
                this.juebanAttr.Dispose();
            }
            this.juebanAttr = field.object_value as JuebanAttr;
			field.object_value = null;
		}
	}

	/// <summary>
	/// A single integer type, held by EquipAttr in slot 9.
	/// </summary>
	public class TaozhuangAttr : ProtoMessage, IDisposable, IObjectInPool
	{
		public int type;

		public TaozhuangAttr ()
		{
			m_field_size = 1;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<TaozhuangAttr> ("TaozhuangAttr", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.type;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.type = field.int32_value;
		}

	}

	/// <summary>
	/// Integer grade, count and type in slots 0 to 2, read and written in that order.
	/// </summary>
	public class DefenseTZ : ProtoMessage, IDisposable, IObjectInPool
	{
		public int grade;
		public int count;
		public int type;

		public DefenseTZ ()
		{
			m_field_size = 3;
			init_fields ();
			reset ();
		}

		public void reset ()
		{
			ProtoField field = null;
			field = m_field_list [0];
			field.field_type = 1;
			field.int32_value = 0;
			this.grade = 0;
			field = m_field_list [1];
			field.field_type = 1;
			field.int32_value = 0;
			this.count = 0;
			field = m_field_list [2];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
		}

		public void Dispose ()
		{
			ProtoFactory.Instance ().recycle_instance<DefenseTZ> ("DefenseTZ", this);
		}

		public override void Serialize (ProtoWriterStream stream)
		{
			m_field_list [0].int32_value = this.grade;
			m_field_list [1].int32_value = this.count;
			m_field_list [2].int32_value = this.type;
			serialize_stream (stream);
		}

		public override void Deserialize (ProtoReaderStream stream)
		{
			reset ();
			unserialize_stream (stream);
			ProtoField field = null;
			field = m_field_list [0];
			this.grade = field.int32_value;
			field = m_field_list [1];
			this.count = field.int32_value;
			field = m_field_list [2];
			this.type = field.int32_value;
		}
	}
}
