/*
 * Defines pooled message classes that each mirror their public fields into a fixed, numbered list
 * of ProtoField slots inherited from ProtoMessage. Each constructor sets m_field_size, calls
 * init_fields and then reset, which stamps every slot with its type code and zeroes both the slot
 * and the matching public field. Serialize copies the public fields into the slots and hands off
 * to serialize_stream. Deserialize resets, lets unserialize_stream fill the slots, then copies the
 * slots back into the fields. Nested messages and list elements are created through and recycled
 * to ProtoFactory by a type-name key, so reset and Deserialize dispose what they drop, and each
 * value must use the same slot index in reset, Serialize and Deserialize.
 */
using System;
using System.Collections.Generic;
namespace msg
{ 
    /// <summary>
    /// Two-slot message. Slot 0 carries index and slot 1 carries name, which is the reverse of the
    /// declaration order below. The slot numbers, not the field order, decide where each value
    /// goes.
    /// </summary>
    public class PartyRank : ProtoMessage, System.IDisposable, IObjectInPool {


		public string name = "";

		public int index;

		public PartyRank()
		{
			// The slot count is set before init_fields runs, and reset then reads slots 0 and 1.
			// The count must therefore cover the highest slot index that reset, Serialize and
			// Deserialize touch.
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Restores the blank state. Each slot gets its type code and a zero or empty value, and
		/// the public field is cleared as well, so an instance taken back from the pool starts
		/// empty.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.name = "";
		}

		/// <summary>
		/// Hands this instance back to the factory pool under the key "PartyRank", the same
		/// class-name string the factory uses for this type.
		/// </summary>
		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("PartyRank", this);
		}

		/// <summary>
		/// Slots are refreshed from the public fields on every call, so edits made since the last
		/// Serialize are picked up. For example, with index = 3 and name = "A", slot 0 holds 3 and
		/// slot 1 holds "A" when serialize_stream runs.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.index;
			m_field_list[1].string_value = this.name;
			serialize_stream(stream);
		}

		/// <summary>
		/// reset runs first, so any slot the stream leaves untouched still holds the zero or empty
		/// value reset put there. Without it, values from an earlier use of this pooled object
		/// could leak into the result. The fields are copied back only after unserialize_stream
		/// returns.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.index = field.int32_value;
			field = m_field_list[1];
			this.name = field.string_value;
		}

	}

    /// <summary>
    /// Message with two repeated slots of nested messages. Slot 0 is bound to the normal list and
    /// slot 1 to the rank list, and both are named by element type so the slot knows what to build.
    /// </summary>
    public class PartyRankInfo : ProtoMessage, System.IDisposable, IObjectInPool {

		public List<PartyNormal> normal = new List<PartyNormal>();

        public List<PartyRank> rank = new List<PartyRank>();

		public PartyRankInfo()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Every element still in a list is disposed back to the pool before the list is cleared,
		/// so this message owns the elements it holds. For example, with two entries in normal,
		/// both are disposed and Count becomes 0. The slot is then bound to the public list if it
		/// is empty, or the list it still holds is cleared.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 108;
			field.field_type_name = "PartyNormal";
			if (this.normal != null && this.normal.Count > 0)
            {
                for (int i = 0; i < this.normal.Count; i++)
                {
					this.normal[i].Dispose();
				}
				this.normal.Clear();
			}
            // object_value is null after a Deserialize, which detaches the slot, so this branch
            // re-attaches the public list for the next Serialize.
            if (field.object_value == null)
            {
				field.object_value = this.normal;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
			// Same steps for the rank slot. Disposing each element returns its instance to the
			// factory under the "PartyRank" key.
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "PartyRank";
            if (this.rank != null && this.rank.Count > 0)
            {
                for (int i = 0; i < this.rank.Count; i++)
                {
                    this.rank[i].Dispose();
                }
                this.rank.Clear();
            }
            if (field.object_value == null)
            {
                field.object_value = this.rank;
            }
            else
            {
                (field.object_value as System.Collections.IList).Clear();
            }
        }

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("PartyRankInfo", this);
		}

		/// <summary>
		/// Both slots are rebound to the current list objects, since a caller may have assigned a
		/// different list to normal or rank since the last reset.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].object_value = this.normal;
			m_field_list[1].object_value = this.rank;
			serialize_stream(stream);
		}

		/// <summary>
		/// After decoding, the elements are moved from each slot's list into the public lists,
		/// which reset has just emptied. Each slot is set to null so that the next reset rebinds it
		/// to the public list. The decoded list is then cleared without disposing anything, because
		/// the public list now holds those same element objects.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList coll = null;
			field = m_field_list[0];
			coll = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (coll != null)
            {
                // Each entry is cast with as, so an entry of any other type is added as null
                // rather than throwing.
                for (int i = 0; i < coll.Count; i++)
                {
					this.normal.Add(coll[i] as PartyNormal);
				}
				// Clearing drops the decoded list's references only. The elements live on in
				// normal.
				coll.Clear();
			}
			field = m_field_list[1];
			coll = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (coll != null)
            {
                for (int i = 0; i < coll.Count; i++)
                {
                    // Same move for the rank slot. Each element now belongs to this message and
                    // will be disposed by its next reset.
                    this.rank.Add(coll[i] as PartyRank);
                }
				coll.Clear();
			}
		}

	}

    /// <summary>
    /// Three scalar slots. exp sits in slot 0 and travels through double_value, while contribution
    /// and peachCount sit in slots 1 and 2 through int32_value.
    /// </summary>
    public class PartyRewardInfo : ProtoMessage, System.IDisposable, IObjectInPool {

		public double exp;

        public int contribution;

        public int peachCount;

		public PartyRewardInfo()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}

		/// <summary>
		/// Zeroes all three slots and fields. Slot 0 uses double_value, so the value slot chosen
		/// for each field in reset must match the one read in Deserialize.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			this.exp = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.contribution = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.peachCount = 0;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("PartyRewardInfo", this);
		}

		/// <summary>
		/// exp is written through double_value, so a fractional value such as 12.5 is carried as is
		/// and not truncated to an int.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].double_value = this.exp;
			m_field_list[1].int32_value = this.contribution;
			m_field_list[2].int32_value = this.peachCount;
			serialize_stream(stream);
		}

		/// <summary>
		/// The fields are read back in slot order after reset and decoding, so an absent value
		/// comes out as 0.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.exp = field.double_value;
			field = m_field_list[1];
			this.contribution = field.int32_value;
			field = m_field_list[2];
			this.peachCount = field.int32_value;
		}

	}

    /// <summary>
    /// Four-slot message: name in slot 0, then occ, value and isBest in slots 1 to 3. These are the
    /// elements of the OpenInfoDetail.list and RedPacket.open lists.
    /// </summary>
    public class OpenInfo : ProtoMessage, System.IDisposable, IObjectInPool {


		public string name = "";

		public int occ;

        public int value;

        public int isBest;

		public OpenInfo()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}

		/// <summary>
		/// Every slot is cleared, so isBest, which is an int and not a bool, reads 0 after reset.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 7;
			field.string_value = "";
			this.name = "";
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.occ = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.isBest = 0;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("OpenInfo", this);
		}

		/// <summary>
		/// Copies all four fields into their slots before serialize_stream reads them.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].string_value = this.name;
			m_field_list[1].int32_value = this.occ;
			m_field_list[2].int32_value = this.value;
			m_field_list[3].int32_value = this.isBest;
			serialize_stream(stream);
		}

		/// <summary>
		/// Reads the four slots back in the order reset laid them out.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.name = field.string_value;
			field = m_field_list[1];
			this.occ = field.int32_value;
			field = m_field_list[2];
			this.value = field.int32_value;
			field = m_field_list[3];
			this.isBest = field.int32_value;
		}

	}

    /// <summary>
    /// Four int slots (0 to 3) followed by the OpenInfo list in slot 4, even though the list is
    /// declared first.
    /// </summary>
    public class OpenInfoDetail : ProtoMessage, System.IDisposable, IObjectInPool {

		public List<OpenInfo> list = new List<OpenInfo>();

		public int code;

        public int hadGet;

        public int total;

        public int value;

		public OpenInfoDetail()
		{
			m_field_size = 5;
			init_fields();
			reset();
		}

		/// <summary>
		/// The scalar slots are zeroed first. The list slot then has its elements disposed and is
		/// rebound or cleared, in the same way as the other repeated slots.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.code = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.hadGet = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.total = 0;
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
			field = m_field_list[4];
			field.field_type = 108;
			field.field_type_name = "OpenInfo";
			// The null check covers a list field set to null by a caller. In that case no elements
			// are disposed, and the slot may be bound to null.
			if (this.list != null && this.list.Count > 0)
            {
                for (int i = 0; i < this.list.Count; i++)
                {
					this.list[i].Dispose();
				}
				this.list.Clear();
			}
            if (field.object_value == null)
            {
				field.object_value = this.list;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("OpenInfoDetail", this);
		}

		/// <summary>
		/// The four ints go to slots 0 to 3 and the list object to slot 4. The list is passed by
		/// reference, not copied.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.code;
			m_field_list[1].int32_value = this.hadGet;
			m_field_list[2].int32_value = this.total;
			m_field_list[3].int32_value = this.value;
			m_field_list[4].object_value = this.list;
			serialize_stream(stream);
		}

		/// <summary>
		/// Scalars are copied from slots 0 to 3. The decoded OpenInfo entries are then moved from
		/// slot 4 into list, and the slot is detached.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList coll = null;
			field = m_field_list[0];
			this.code = field.int32_value;
			field = m_field_list[1];
			this.hadGet = field.int32_value;
			field = m_field_list[2];
			this.total = field.int32_value;
			field = m_field_list[3];
			this.value = field.int32_value;
			field = m_field_list[4];
			coll = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (coll != null)
            {
                for (int i = 0; i < coll.Count; i++)
                {
					// A non-OpenInfo entry is added as null because of the as cast.
					this.list.Add(coll[i] as OpenInfo);
				}
				coll.Clear();
			}
		}

	}

    /// <summary>
    /// Twelve-slot message. type sits in slot 0 even though it is declared after the strings, uuid
    /// and name sit in slots 1 and 2, the ints follow in slots 3 to 10, and the open list is in
    /// slot 11. Instances also serve as elements of RedPacketInfo.list and as RedPacketOpt.info.
    /// </summary>
    public class RedPacket : ProtoMessage, System.IDisposable, IObjectInPool {


		public string uuid = "";

        public string name = "";

        public List<OpenInfo> open = new List<OpenInfo>();

		public int type;

        public int occ;

        public int configId;

        public int state;

        public int time;

        public int hadGet;

        public int total;

        public int value;

        public int selfValue;

		public RedPacket()
		{
			m_field_size = 12;
			init_fields();
			reset();
		}

		/// <summary>
		/// Zeroes slots 0 to 10 and their fields, then handles slot 11 with the same
		/// dispose-clear-rebind steps used for every repeated slot here.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.uuid = "";
			field = m_field_list[2];
			field.field_type = 7;
			field.string_value = "";
			this.name = "";
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.occ = 0;
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.configId = 0;
			field = m_field_list[5];
			field.field_type = 1;
			field.int32_value = 0;
			this.state = 0;
			field = m_field_list[6];
			field.field_type = 1;
			field.int32_value = 0;
			this.time = 0;
			field = m_field_list[7];
			field.field_type = 1;
			field.int32_value = 0;
			this.hadGet = 0;
			field = m_field_list[8];
			field.field_type = 1;
			field.int32_value = 0;
			this.total = 0;
			field = m_field_list[9];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
			field = m_field_list[10];
			field.field_type = 1;
			field.int32_value = 0;
			this.selfValue = 0;
			field = m_field_list[11];
			field.field_type = 108;
			field.field_type_name = "OpenInfo";
			// Each OpenInfo still held is returned to the pool before the list is emptied. A reset
			// therefore releases the whole nested set.
			if (this.open != null && this.open.Count > 0)
            {
                for (int i = 0; i < this.open.Count; i++)
                {
					this.open[i].Dispose();
				}
				this.open.Clear();
			}
            if (field.object_value == null)
            {
				field.object_value = this.open;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("RedPacket", this);
		}

		/// <summary>
		/// All twelve slots are refreshed. Slot 11 takes the open list by reference, so entries
		/// added after this call but before serialize_stream reads it would also be seen.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.type;
			m_field_list[1].string_value = this.uuid;
			m_field_list[2].string_value = this.name;
			m_field_list[3].int32_value = this.occ;
			m_field_list[4].int32_value = this.configId;
			m_field_list[5].int32_value = this.state;
			m_field_list[6].int32_value = this.time;
			m_field_list[7].int32_value = this.hadGet;
			m_field_list[8].int32_value = this.total;
			m_field_list[9].int32_value = this.value;
			m_field_list[10].int32_value = this.selfValue;
			m_field_list[11].object_value = this.open;
			serialize_stream(stream);
		}

		/// <summary>
		/// Copies slots 0 to 10 into the scalar and string fields, then moves the decoded OpenInfo
		/// entries from slot 11 into open.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList coll = null;
			field = m_field_list[0];
			this.type = field.int32_value;
			field = m_field_list[1];
			this.uuid = field.string_value;
			field = m_field_list[2];
			this.name = field.string_value;
			field = m_field_list[3];
			this.occ = field.int32_value;
			field = m_field_list[4];
			this.configId = field.int32_value;
			field = m_field_list[5];
			this.state = field.int32_value;
			field = m_field_list[6];
			this.time = field.int32_value;
			field = m_field_list[7];
			this.hadGet = field.int32_value;
			field = m_field_list[8];
			this.total = field.int32_value;
			field = m_field_list[9];
			this.value = field.int32_value;
			field = m_field_list[10];
			this.selfValue = field.int32_value;
			field = m_field_list[11];
			coll = field.object_value as System.Collections.IList;
			// Detaching the slot here means the next reset takes the null branch and binds the
			// slot back to open.
			field.object_value = null;
			if (coll != null)
            {
                for (int i = 0; i < coll.Count; i++)
                {
					this.open.Add(coll[i] as OpenInfo);
				}
				coll.Clear();
			}
		}

	}

    /// <summary>
    /// Two int slots: diamondCost in slot 0 and nextConfigId in slot 1. It is carried as a single
    /// nested message in slot 0 of RedPacketInfo.
    /// </summary>
    public class RedPacketPanelBasic : ProtoMessage, System.IDisposable, IObjectInPool {

		public int diamondCost;

        public int nextConfigId;

		public RedPacketPanelBasic()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Clears both ints. RedPacketInfo.reset calls this directly to reuse the nested instance
		/// instead of disposing it.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.diamondCost = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.nextConfigId = 0;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("RedPacketPanelBasic", this);
		}

		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.diamondCost;
			m_field_list[1].int32_value = this.nextConfigId;
			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.diamondCost = field.int32_value;
			field = m_field_list[1];
			this.nextConfigId = field.int32_value;
		}

	}

    /// <summary>
    /// Holds one nested RedPacketPanelBasic in slot 0 and two repeated slots: RedPacket entries in
    /// slot 1 and RedPacketBoard entries in slot 2.
    /// </summary>
    public class RedPacketInfo : ProtoMessage, System.IDisposable, IObjectInPool {

		/// <summary>
		/// Taken from the pool at construction. Field initializers run before the constructor body,
		/// so the first reset finds basic non-null and only resets it.
		/// </summary>
		public RedPacketPanelBasic basic = ProtoFactory.Instance().create_instance("RedPacketPanelBasic") as RedPacketPanelBasic;

        public List<RedPacket> list = new List<RedPacket>();

        public List<RedPacketBoard> notice = new List<RedPacketBoard>();

		public RedPacketInfo()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}

		/// <summary>
		/// The nested message is reset in place rather than disposed. It is created again from the
		/// pool only when basic is null, for example after a Deserialize whose slot 0 held no
		/// RedPacketPanelBasic.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 8;
			field.field_type_name = "RedPacketPanelBasic";
			if (this.basic != null)
            {
				this.basic.reset();
			}
            else
            {
				this.basic = ProtoFactory.Instance().create_instance("RedPacketPanelBasic") as RedPacketPanelBasic;
			}
			// Unlike the list slots, slot 0 is rebound to basic on every reset, whatever it held
			// before.
			field.object_value = this.basic;
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "RedPacket";
			// Disposing each RedPacket also lets that packet's own reset, when it is reused,
			// release its OpenInfo entries.
			if (this.list != null && this.list.Count > 0)
            {
                for (int i = 0; i < this.list.Count; i++)
                {
					this.list[i].Dispose();
				}
				this.list.Clear();
			}
            if (field.object_value == null)
            {
				field.object_value = this.list;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
			field = m_field_list[2];
			field.field_type = 108;
			field.field_type_name = "RedPacketBoard";
			// Same steps for the notice slot, which holds RedPacketBoard elements.
			if (this.notice != null && this.notice.Count > 0)
            {
                for (int i = 0; i < this.notice.Count; i++)
                {
					this.notice[i].Dispose();
				}
				this.notice.Clear();
			}
            if (field.object_value == null)
            {
				field.object_value = this.notice;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("RedPacketInfo", this);
		}

		/// <summary>
		/// Rebinds all three slots to the current objects, since basic, list or notice may have
		/// been replaced since reset.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].object_value = this.basic;
			m_field_list[1].object_value = this.list;
			m_field_list[2].object_value = this.notice;
			serialize_stream(stream);
		}

		/// <summary>
		/// The basic held before decoding goes back to the pool, and the object found in slot 0
		/// takes its place and is owned from then on. If that object is not a RedPacketPanelBasic,
		/// basic becomes null until the next reset recreates it.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList coll = null;
			field = m_field_list[0];
			if (this.basic != null)
            {
				this.basic.Dispose();
			}
			this.basic = field.object_value as RedPacketPanelBasic;
			field.object_value = null;
			// Both repeated slots are then moved into list and notice and detached, following the
			// same pattern as the other messages.
			field = m_field_list[1];
			coll = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (coll != null)
            {
                for (int i = 0; i < coll.Count; i++)
                {
					this.list.Add(coll[i] as RedPacket);
				}
				coll.Clear();
			}
			field = m_field_list[2];
			coll = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (coll != null)
            {
                for (int i = 0; i < coll.Count; i++)
                {
					this.notice.Add(coll[i] as RedPacketBoard);
				}
				coll.Clear();
			}
		}

	}

    /// <summary>
    /// Six slots. type is in slot 0, uuid in slot 1, configId, value and count in slots 2 to 4, and
    /// desc last in slot 5, even though desc is declared next to uuid.
    /// </summary>
    public class RedPacketGiveInfo : ProtoMessage, System.IDisposable, IObjectInPool {


		public string uuid = "";

        public string desc = "";

		public int type;

        public int configId;

        public int value;

        public int count;

		public RedPacketGiveInfo()
		{
			m_field_size = 6;
			init_fields();
			reset();
		}

		/// <summary>
		/// Resets the six slots in slot order, which is why desc is handled last here.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.uuid = "";
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.configId = 0;
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.count = 0;
			field = m_field_list[5];
			field.field_type = 7;
			field.string_value = "";
			this.desc = "";
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("RedPacketGiveInfo", this);
		}

		/// <summary>
		/// desc is written to slot 5. Moving it to another slot would need the same change in reset
		/// and Deserialize.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.type;
			m_field_list[1].string_value = this.uuid;
			m_field_list[2].int32_value = this.configId;
			m_field_list[3].int32_value = this.value;
			m_field_list[4].int32_value = this.count;
			m_field_list[5].string_value = this.desc;
			serialize_stream(stream);
		}

		/// <summary>
		/// After reset and decoding, reads back all six slots, so a missing count arrives as 0 and
		/// a missing desc as "".
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.type = field.int32_value;
			field = m_field_list[1];
			this.uuid = field.string_value;
			field = m_field_list[2];
			this.configId = field.int32_value;
			field = m_field_list[3];
			this.value = field.int32_value;
			field = m_field_list[4];
			this.count = field.int32_value;
			field = m_field_list[5];
			this.desc = field.string_value;
		}

	}

    /// <summary>
    /// Three slots: opt in slot 0, uuid in slot 1, and a nested RedPacket in slot 2.
    /// </summary>
    public class RedPacketOpt : ProtoMessage, System.IDisposable, IObjectInPool {


		public string uuid = "";

        /// <summary>
        /// Pooled at construction, so the constructor's reset only resets this RedPacket, which in
        /// turn disposes any OpenInfo entries it holds.
        /// </summary>
        public RedPacket info = ProtoFactory.Instance().create_instance("RedPacket") as RedPacket;

		public int opt;

		public RedPacketOpt()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}

		/// <summary>
		/// The nested packet is reset in place, or created from the pool when info is null. Slot 2
		/// is then rebound to it.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.opt = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.uuid = "";
			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "RedPacket";
			if (this.info != null)
            {
				this.info.reset();
			}
            else
            {
				this.info = ProtoFactory.Instance().create_instance("RedPacket") as RedPacket;
			}
			field.object_value = this.info;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("RedPacketOpt", this);
		}

		/// <summary>
		/// info goes to slot 2 by reference. Its own fields are refreshed only when the nested
		/// object's Serialize runs.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.opt;
			m_field_list[1].string_value = this.uuid;
			m_field_list[2].object_value = this.info;
			serialize_stream(stream);
		}

		/// <summary>
		/// After opt and uuid are read, the RedPacket held before decoding is disposed to the pool
		/// and replaced by the decoded object from slot 2. A non-RedPacket value leaves info null.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.opt = field.int32_value;
			field = m_field_list[1];
			this.uuid = field.string_value;
			field = m_field_list[2];
			if (this.info != null)
            {
				this.info.Dispose();
			}
			this.info = field.object_value as RedPacket;
			field.object_value = null;
		}

	}

    /// <summary>
    /// Four slots: time in slot 0, name in slot 1, kind in slot 2 and value in slot 3. These are
    /// the elements of RedPacketInfo.notice.
    /// </summary>
    public class RedPacketBoard : ProtoMessage, System.IDisposable, IObjectInPool {


		public string name = "";

		public int time;

        public int kind;

        public int value;

		public RedPacketBoard()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}

		/// <summary>
		/// Zeroes the four slots and fields. RedPacketInfo.reset disposes these elements, so a
		/// pooled instance is blanked here before reuse.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.time = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.name = "";
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.kind = 0;
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.value = 0;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("RedPacketBoard", this);
		}

		/// <summary>
		/// Copies the four fields into their slots in slot order.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.time;
			m_field_list[1].string_value = this.name;
			m_field_list[2].int32_value = this.kind;
			m_field_list[3].int32_value = this.value;
			serialize_stream(stream);
		}

		/// <summary>
		/// Reads the four slots back into the fields after reset and decoding.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.time = field.int32_value;
			field = m_field_list[1];
			this.name = field.string_value;
			field = m_field_list[2];
			this.kind = field.int32_value;
			field = m_field_list[3];
			this.value = field.int32_value;
		}

	}

    /// <summary>
    /// One repeated slot of plain strings. Since strings are not pooled, reset clears the list
    /// without disposing anything.
    /// </summary>
    public class EquipUuidList : ProtoMessage, System.IDisposable, IObjectInPool {

		public List<string> uuidList = new List<string>();

		public EquipUuidList()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}

		/// <summary>
		/// uuidList is cleared, then the slot is either bound to it or the list the slot already
		/// holds is cleared.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 107;
			this.uuidList.Clear();
            if (field.object_value == null)
            {
				field.object_value = this.uuidList;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("EquipUuidList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
        {
			// Binds the current list by reference, so every string in it at this point is what
			// serialize_stream sees.
			m_field_list[0].object_value = this.uuidList;
			serialize_stream(stream);
		}

		/// <summary>
		/// Unlike the message lists, the decoded List&lt;string&gt; replaces uuidList outright
		/// instead of being copied into it, and the slot is detached. If the slot does not hold a
		/// List&lt;string&gt;, uuidList becomes null.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.uuidList = field.object_value as List<string>;
			field.object_value = null;
		}

	}

    /// <summary>
    /// Five int slots (grade, color, star, part and occ, in slots 0 to 4) and a nested
    /// EquipUuidList in slot 5.
    /// </summary>
    public class EquipSynthetic : ProtoMessage, System.IDisposable, IObjectInPool {

		/// <summary>
		/// Pooled at construction. The constructor's reset then only clears its strings.
		/// </summary>
		public EquipUuidList list = ProtoFactory.Instance().create_instance("EquipUuidList") as EquipUuidList;

		public int grade;

        public int color;

        public int star;

        public int part;

        public int occ;

		public EquipSynthetic()
		{
			m_field_size = 6;
			init_fields();
			reset();
		}

		/// <summary>
		/// Zeroes the five ints, then resets the nested list in place, or creates it from the pool
		/// when list is null, and rebinds slot 5 to it.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.grade = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.color = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.star = 0;
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.part = 0;
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.occ = 0;
			field = m_field_list[5];
			field.field_type = 8;
			field.field_type_name = "EquipUuidList";
			if (this.list != null)
            {
				this.list.reset();
			}
            else
            {
				this.list = ProtoFactory.Instance().create_instance("EquipUuidList") as EquipUuidList;
			}
			field.object_value = this.list;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("EquipSynthetic", this);
		}

		/// <summary>
		/// Slot 5 receives the nested EquipUuidList object, and its strings are written through
		/// that object's own slot.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.grade;
			m_field_list[1].int32_value = this.color;
			m_field_list[2].int32_value = this.star;
			m_field_list[3].int32_value = this.part;
			m_field_list[4].int32_value = this.occ;
			m_field_list[5].object_value = this.list;
			serialize_stream(stream);
		}

		/// <summary>
		/// The scalars are read first. Then the EquipUuidList held before decoding is disposed and
		/// replaced by the decoded one from slot 5, and the slot is cleared.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.grade = field.int32_value;
			field = m_field_list[1];
			this.color = field.int32_value;
			field = m_field_list[2];
			this.star = field.int32_value;
			field = m_field_list[3];
			this.part = field.int32_value;
			field = m_field_list[4];
			this.occ = field.int32_value;
			field = m_field_list[5];
			if (this.list != null)
            {
				this.list.Dispose();
			}
			this.list = field.object_value as EquipUuidList;
			field.object_value = null;
		}

	}

    /// <summary>
    /// Same shape as EquipSynthetic without grade and color: star, part and occ in slots 0 to 2,
    /// and the nested EquipUuidList in slot 3.
    /// </summary>
    public class YHEquipSynthetic : ProtoMessage, System.IDisposable, IObjectInPool {

		public EquipUuidList list = ProtoFactory.Instance().create_instance("EquipUuidList") as EquipUuidList;

		public int star;

        public int part;

        public int occ;

		public YHEquipSynthetic()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}

		/// <summary>
		/// Zeroes the three ints. The nested list is reset in place, or recreated from the pool
		/// when null, and slot 3 is rebound to it.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.star = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.part = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.occ = 0;
			field = m_field_list[3];
			field.field_type = 8;
			field.field_type_name = "EquipUuidList";
			if (this.list != null)
            {
				this.list.reset();
			}
            else
            {
				this.list = ProtoFactory.Instance().create_instance("EquipUuidList") as EquipUuidList;
			}
			field.object_value = this.list;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("YHEquipSynthetic", this);
		}

		/// <summary>
		/// Copies the three ints and binds slot 3 to list before serialize_stream.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.star;
			m_field_list[1].int32_value = this.part;
			m_field_list[2].int32_value = this.occ;
			m_field_list[3].object_value = this.list;
			serialize_stream(stream);
		}

		/// <summary>
		/// Reads the ints, then swaps in the decoded EquipUuidList. The previous one is disposed to
		/// the pool first.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.star = field.int32_value;
			field = m_field_list[1];
			this.part = field.int32_value;
			field = m_field_list[2];
			this.occ = field.int32_value;
			field = m_field_list[3];
			if (this.list != null)
            {
				this.list.Dispose();
			}
			this.list = field.object_value as EquipUuidList;
			field.object_value = null;
		}

	}

    /// <summary>
    /// Four slots: id in slot 0, content in slot 1, readFlag in slot 2 and type in slot 3. This
    /// differs from the declaration order, where type comes before readFlag. These are the elements
    /// of FeedBackBoard.list.
    /// </summary>
    public class FeedBackReply : ProtoMessage, System.IDisposable, IObjectInPool {


		public string content = "";

		public int id;

        public int type;

        public int readFlag;

		public FeedBackReply()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}

		/// <summary>
		/// The reset order follows the slots, so readFlag is cleared before type.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.id = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.content = "";
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.readFlag = 0;
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("FeedBackReply", this);
		}

		/// <summary>
		/// type goes to slot 3 and readFlag to slot 2. Swapping them here without changing
		/// Deserialize would cross the two values.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.id;
			m_field_list[1].string_value = this.content;
			m_field_list[2].int32_value = this.readFlag;
			m_field_list[3].int32_value = this.type;
			serialize_stream(stream);
		}

		/// <summary>
		/// Reads the four slots back using the same mapping that Serialize writes.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.id = field.int32_value;
			field = m_field_list[1];
			this.content = field.string_value;
			field = m_field_list[2];
			this.readFlag = field.int32_value;
			field = m_field_list[3];
			this.type = field.int32_value;
		}

	}

    /// <summary>
    /// count sits in slot 0 and the FeedBackReply list in slot 1. count is a separate value and is
    /// never derived from list.Count.
    /// </summary>
    public class FeedBackBoard : ProtoMessage, System.IDisposable, IObjectInPool {

		public List<FeedBackReply> list = new List<FeedBackReply>();

		public int count;

		public FeedBackBoard()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Clears count, disposes every reply still in the list, and rebinds or clears slot 1.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.count = 0;
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "FeedBackReply";
			if (this.list != null && this.list.Count > 0)
            {
                for (int i = 0; i < this.list.Count; i++)
                {
					this.list[i].Dispose();
				}
				this.list.Clear();
			}
            if (field.object_value == null)
            {
				field.object_value = this.list;
			}
            else
            {
				(field.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("FeedBackBoard", this);
		}

		/// <summary>
		/// count and list are written independently. A list of three entries with count left at 0
		/// serializes both as they are.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.count;
			m_field_list[1].object_value = this.list;
			serialize_stream(stream);
		}

		/// <summary>
		/// count is read from slot 0. The decoded replies are then moved into list, which reset
		/// emptied, and slot 1 is detached.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			System.Collections.IList coll = null;
			field = m_field_list[0];
			this.count = field.int32_value;
			field = m_field_list[1];
			coll = field.object_value as System.Collections.IList;
			field.object_value = null;
			if (coll != null)
            {
                for (int i = 0; i < coll.Count; i++)
                {
					this.list.Add(coll[i] as FeedBackReply);
				}
				coll.Clear();
			}
		}

	}

    /// <summary>
    /// Five slots: type in slot 0 and the four strings content, receiver, title and theme in slots
    /// 1 to 4.
    /// </summary>
    public class FeedBack : ProtoMessage, System.IDisposable, IObjectInPool {


		public string content = "";

        public string receiver = "";

        public string title = "";

        public string theme = "";

		public int type;

		public FeedBack()
		{
			m_field_size = 5;
			init_fields();
			reset();
		}

		/// <summary>
		/// Clears type and the four strings to "", so a reused instance carries no text from its
		/// last use.
		/// </summary>
		public void reset()
        {
			ProtoField field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.type = 0;
			field = m_field_list[1];
			field.field_type = 7;
			field.string_value = "";
			this.content = "";
			field = m_field_list[2];
			field.field_type = 7;
			field.string_value = "";
			this.receiver = "";
			field = m_field_list[3];
			field.field_type = 7;
			field.string_value = "";
			this.title = "";
			field = m_field_list[4];
			field.field_type = 7;
			field.string_value = "";
			this.theme = "";
		}

		public void Dispose()
        {
			ProtoFactory.Instance().recycle_instance("FeedBack", this);
		}

		/// <summary>
		/// Copies type and the four strings into their slots before serialize_stream.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
        {
			m_field_list[0].int32_value = this.type;
			m_field_list[1].string_value = this.content;
			m_field_list[2].string_value = this.receiver;
			m_field_list[3].string_value = this.title;
			m_field_list[4].string_value = this.theme;
			serialize_stream(stream);
		}

		/// <summary>
		/// Reads all five slots back after reset and decoding, so any string the stream omits comes
		/// back as "".
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
        {
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.type = field.int32_value;
			field = m_field_list[1];
			this.content = field.string_value;
			field = m_field_list[2];
			this.receiver = field.string_value;
			field = m_field_list[3];
			this.title = field.string_value;
			field = m_field_list[4];
			this.theme = field.string_value;
		}

	}
}
