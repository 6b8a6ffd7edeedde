/*
 * Defines pooled message classes for faction data: members, introductions, full faction info, join
 * requests, invites, skills, bag items and bag logs, name groups and matchups. Each class moves
 * data between its public fields and an indexed ProtoField list. The constructor sets the slot
 * count, calls init_fields, then reset, which stamps each slot's type code and zeroes both the
 * slot and the matching field. Deserialize resets first, lets unserialize_stream fill the slots,
 * then copies values out by index. Serialize copies the fields back into the same indices before
 * serialize_stream writes them. Nested and listed messages come from, and go back to,
 * ProtoFactory, so Dispose returns an instance to the pool rather than destroying it.
 */
namespace msg
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps one FactionMember with extra per-member values. The slot order is code, mem, banggong,
    /// bagScore, wages, which is not the order the fields are declared in, so the slot indices, not
    /// the declarations, fix the layout.
    /// </summary>
    public class FactionMemberEx : ProtoMessage, IDisposable, IObjectInPool
    {
        public int banggong;
        public int bagScore;
        public int code;
        /// <summary>
        /// C# runs field initializers before the constructor body, so the reset called from the
        /// constructor finds mem already set and only resets it.
        /// </summary>
        public FactionMember mem = ProtoFactory.Instance().create_instance("FactionMember") as FactionMember;
        public bool wages;

        public FactionMemberEx() : base()
        {
            // Set before init_fields, and reset runs only after both. The count of 5 matches slots
            // 0 through 4, the ones that reset, Deserialize and Serialize index.
            m_field_size = 5L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Resetting first clears whatever a previous use of this pooled instance left behind
            // before the stream is read into the slots.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            // The mem that reset put in place goes back to the pool before the decoded object
            // takes its place. If the slot holds no FactionMember, the as-cast leaves mem null,
            // and the next reset draws a new one from the factory.
            if (this.mem != null)
            {
                this.mem.Dispose();
            }
            this.mem = p.object_value as FactionMember;
            // Detaching the decoded object from the slot leaves mem as the message's only hold on
            // it; Serialize puts it back before writing.
            p.object_value = null;
            p = this.m_field_list[2];
            this.banggong = p.int32_value;
            p = this.m_field_list[3];
            this.bagScore = p.int32_value;
            p = this.m_field_list[4];
            // Any nonzero int reads as true: 2 gives true, 0 gives false. Serialize only ever
            // writes 1 or 0.
            this.wages = p.int32_value != 0;
        }

        /// <summary>
        /// Returns this instance to the factory pool under its class name. Nothing is reset here,
        /// so the old values remain until the next reset or Deserialize.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionMemberEx>("FactionMemberEx", this);
        }

        /// <summary>
        /// Restores every slot and field to its default and stamps each slot's type code. In this
        /// class the int slots get 1, the bool gets 10, and the nested message gets 8 together with
        /// its type name.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 8L;
            p.field_type_name = "FactionMember";
            // The existing child is reset and reused. A new FactionMember is created only when mem
            // is null, for example after the cast in Deserialize found the wrong type.
            if (this.mem != null)
            {
                this.mem.reset();
            }
            else
            {
                this.mem = ProtoFactory.Instance().create_instance("FactionMember") as FactionMember;
            }
            // The slot must refer to the current mem object so that slot and field agree after a
            // reset.
            p.object_value = this.mem;
            p = this.m_field_list[2];
            p.field_type = 1L;
            p.int32_value = 0;
            this.banggong = 0;
            p = this.m_field_list[3];
            p.field_type = 1L;
            p.int32_value = 0;
            this.bagScore = 0;
            p = this.m_field_list[4];
            p.field_type = 10L;
            p.int32_value = 0;
            this.wages = false;
        }
        /// <summary>
        /// Between calls the public fields are the source of truth. Each one is copied into its
        /// slot before serialize_stream, and the bool goes out as 1 or 0.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.mem;
            this.m_field_list[2].int32_value = this.banggong;
            this.m_field_list[3].int32_value = this.bagScore;
            this.m_field_list[4].int32_value = this.wages ? 1 : 0;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// Summary of one faction in thirteen slots, in this order: code, factionId, ranking, name,
    /// leaderObjId, leaderName, level, memCount, fightLevel, leaderTitle, star, rank, force.
    /// </summary>
    public class FactionIntroduce : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code;
        public string factionId = "";
        public double force;
        public int fightLevel;
        public int leaderTitle;
        /// <summary>
        /// Stored as a double and moved through the slot's double_value, as force is.
        /// </summary>
        public double leaderObjId;
        public string leaderName = "";
        public int level;
        public int memCount;
        public string name = "";
        public int rank;
        public int ranking;
        public int star;

        public FactionIntroduce() : base()
        {
            // Thirteen slots, indices 0 to 12; every index used below must stay under this count.
            m_field_size = 13L;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Same reset-then-read sequence as the other classes, with no nested or repeated parts, so
        /// every value is a plain copy out of its slot.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            this.factionId = p.string_value;
            // Slot 2 holds ranking although that field is declared near the end. Serialize writes
            // ranking back to the same index 2.
            p = this.m_field_list[2];
            this.ranking = p.int32_value;
            p = this.m_field_list[3];
            this.name = p.string_value;
            p = this.m_field_list[4];
            this.leaderObjId = p.double_value;
            p = this.m_field_list[5];
            this.leaderName = p.string_value;
            p = this.m_field_list[6];
            this.level = p.int32_value;
            p = this.m_field_list[7];
            this.memCount = p.int32_value;
            p = this.m_field_list[8];
            this.fightLevel = p.int32_value;
            p = this.m_field_list[9];
            this.leaderTitle = p.int32_value;
            p = this.m_field_list[10];
            this.star = p.int32_value;
            p = this.m_field_list[11];
            this.rank = p.int32_value;
            p = this.m_field_list[12];
            this.force = p.double_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionIntroduce>("FactionIntroduce", this);
        }

        /// <summary>
        /// Strings become the empty string, not null, in both the slot and the field, matching the
        /// field initializers. Doubles return to 0.0.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 7L;
            p.string_value = "";
            this.factionId = "";
            p = this.m_field_list[2];
            p.field_type = 1L;
            p.int32_value = 0;
            this.ranking = 0;
            p = this.m_field_list[3];
            p.field_type = 7L;
            p.string_value = "";
            this.name = "";
            p = this.m_field_list[4];
            p.field_type = 6L;
            p.double_value = 0.0;
            this.leaderObjId = 0.0;
            p = this.m_field_list[5];
            p.field_type = 7L;
            p.string_value = "";
            this.leaderName = "";
            p = this.m_field_list[6];
            p.field_type = 1L;
            p.int32_value = 0;
            this.level = 0;
            p = this.m_field_list[7];
            p.field_type = 1L;
            p.int32_value = 0;
            this.memCount = 0;
            p = this.m_field_list[8];
            p.field_type = 1L;
            p.int32_value = 0;
            this.fightLevel = 0;
            p = this.m_field_list[9];
            p.field_type = 1L;
            p.int32_value = 0;
            this.leaderTitle = 0;
            p = this.m_field_list[10];
            p.field_type = 1L;
            p.int32_value = 0;
            this.star = 0;
            p = this.m_field_list[11];
            p.field_type = 1L;
            p.int32_value = 0;
            this.rank = 0;
            p = this.m_field_list[12];
            p.field_type = 6L;
            p.double_value = 0.0;
            this.force = 0.0;
        }
        /// <summary>
        /// The indices here must mirror Deserialize exactly. Swapping two int slots would still
        /// compile but would silently exchange their values on the next round trip.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].string_value = this.factionId;
            this.m_field_list[2].int32_value = this.ranking;
            this.m_field_list[3].string_value = this.name;
            this.m_field_list[4].double_value = this.leaderObjId;
            this.m_field_list[5].string_value = this.leaderName;
            this.m_field_list[6].int32_value = this.level;
            this.m_field_list[7].int32_value = this.memCount;
            this.m_field_list[8].int32_value = this.fightLevel;
            this.m_field_list[9].int32_value = this.leaderTitle;
            this.m_field_list[10].int32_value = this.star;
            this.m_field_list[11].int32_value = this.rank;
            this.m_field_list[12].double_value = this.force;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// Full faction record: code, a nested FactionIntroduce, shouliang, exp, notice, a repeated
    /// FactionMember list and autoAccept, in slots 0 to 6. It is the only class here that holds
    /// both a nested message and a repeated one.
    /// </summary>
    public class FactionInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public int autoAccept;
        public int code;
        public int exp;
        public FactionIntroduce introduce = ProtoFactory.Instance().create_instance("FactionIntroduce") as FactionIntroduce;
        /// <summary>
        /// This class owns the elements of memList. reset disposes each one back to the pool, so a
        /// caller must not keep a member past the next reset or Deserialize.
        /// </summary>
        public List<FactionMember> memList = new List<FactionMember>();
        public string notice = "";
        public int shouliang;

        public FactionInfo() : base()
        {
            m_field_size = 7L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            IList col = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            // The introduce that reset placed in slot 1 is returned to the pool, then replaced by
            // the decoded object. A failed cast leaves introduce null until the next reset creates
            // one.
            if (this.introduce != null)
            {
                this.introduce.Dispose();
            }
            this.introduce = p.object_value as FactionIntroduce;
            p.object_value = null;
            p = this.m_field_list[2];
            this.shouliang = p.int32_value;
            p = this.m_field_list[3];
            this.exp = p.int32_value;
            p = this.m_field_list[4];
            this.notice = p.string_value;
            p = this.m_field_list[5];
            // The repeated field is read from the slot as an IList and the slot is then detached.
            // Its elements are appended to memList, which reset has already emptied.
            col = p.object_value as IList;
            p.object_value = null;
            if (col != null)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    // The as-cast turns any element that is not a FactionMember into a null entry
                    // in memList.
                    this.memList.Add(col[i] as FactionMember);
                }
                // Clearing the decoded list drops its references, so memList is left as the sole
                // holder of the member objects.
                col.Clear();
            }
            p = this.m_field_list[6];
            this.autoAccept = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionInfo>("FactionInfo", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 8L;
            p.field_type_name = "FactionIntroduce";
            if (this.introduce != null)
            {
                this.introduce.reset();
            }
            else
            {
                this.introduce = ProtoFactory.Instance().create_instance("FactionIntroduce") as FactionIntroduce;
            }
            p.object_value = this.introduce;
            p = this.m_field_list[2];
            p.field_type = 1L;
            p.int32_value = 0;
            this.shouliang = 0;
            p = this.m_field_list[3];
            p.field_type = 1L;
            p.int32_value = 0;
            this.exp = 0;
            p = this.m_field_list[4];
            p.field_type = 7L;
            p.string_value = "";
            this.notice = "";
            p = this.m_field_list[5];
            // In this file, slots holding a repeated message get 108 together with the element
            // type name.
            p.field_type = 108L;
            p.field_type_name = "FactionMember";
            // Every old member goes back to the pool before the list is emptied. An empty list
            // skips the loop.
            if ((this.memList != null) && (this.memList.Count > 0))
            {
                for (int i = 0; i < this.memList.Count; i++)
                {
                    this.memList[i].Dispose();
                }
                this.memList.Clear();
            }
            // When the slot is empty, on the first reset or after Deserialize detached it, memList
            // itself is attached. Otherwise the list already in the slot is cleared in place.
            if (p.object_value == null)
            {
                p.object_value = this.memList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
            p = this.m_field_list[6];
            p.field_type = 1L;
            p.int32_value = 0;
            this.autoAccept = 0;
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.introduce;
            this.m_field_list[2].int32_value = this.shouliang;
            this.m_field_list[3].int32_value = this.exp;
            this.m_field_list[4].string_value = this.notice;
            // Deserialize detached both introduce and the member list from their slots. These
            // lines reattach the current objects so serialize_stream writes them.
            this.m_field_list[5].object_value = this.memList;
            this.m_field_list[6].int32_value = this.autoAccept;
            this.serialize_stream(stream);
        }
    }

    /// <summary>
    /// Holds one repeated list of FactionIntroduce in slot 0 and follows the same take-then-clear
    /// handling as the member list in FactionInfo.
    /// </summary>
    public class FactionIntroduceList : ProtoMessage, IDisposable, IObjectInPool
    {
        public List<FactionIntroduce> introduceList = new List<FactionIntroduce>();

        public FactionIntroduceList() : base()
        {
            m_field_size = 1L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            IList col = null;
            p = this.m_field_list[0];
            // The slot is detached right after its list is read, so the reset before the next
            // Deserialize attaches introduceList again.
            col = p.object_value as IList;
            p.object_value = null;
            if (col != null)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    // Example: a decoded list of three introductions leaves introduceList holding
                    // those three objects and the decoded list empty.
                    this.introduceList.Add(col[i] as FactionIntroduce);
                }
                col.Clear();
            }
        }

        /// <summary>
        /// Only this container goes back to the pool here. Its elements are returned by reset, not
        /// by Dispose.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionIntroduceList>("FactionIntroduceList", this);
        }

        /// <summary>
        /// Each listed introduction is disposed before the list is cleared. The slot then either
        /// gets introduceList or has its current list cleared.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 108L;
            p.field_type_name = "FactionIntroduce";
            if ((this.introduceList != null) && (this.introduceList.Count > 0))
            {
                for (int i = 0; i < this.introduceList.Count; i++)
                {
                    this.introduceList[i].Dispose();
                }
                this.introduceList.Clear();
            }
            if (p.object_value == null)
            {
                p.object_value = this.introduceList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            // Reattaching the list is needed because Deserialize left the slot null.
            this.m_field_list[0].object_value = this.introduceList;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// Pairs an object id held as a double in slot 0 with an int position in slot 1. It has no
    /// nested or repeated parts, so reset only zeroes values.
    /// </summary>
    public class FactionPosition : ProtoMessage, IDisposable, IObjectInPool
    {
        public double objId;
        public int position;

        public FactionPosition() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.objId = p.double_value;
            p = this.m_field_list[1];
            this.position = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionPosition>("FactionPosition", this);
        }

        /// <summary>
        /// Both the slot and the field return to zero, so a pooled instance read from a stream that
        /// lacks these values shows 0.0 and 0.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 6L;
            p.double_value = 0.0;
            this.objId = 0.0;
            p = this.m_field_list[1];
            p.field_type = 1L;
            p.int32_value = 0;
            this.position = 0;
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].int32_value = this.position;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// One applicant entry in four slots: objId, name, level and occ. FactionRequestList holds a
    /// list of these.
    /// </summary>
    public class FactionRequest : ProtoMessage, IDisposable, IObjectInPool
    {
        public int level;
        public string name = "";
        public double objId;
        public int occ;

        public FactionRequest() : base()
        {
            m_field_size = 4L;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Slot order matches the order of the assignments below: objId, name, level, occ.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.objId = p.double_value;
            p = this.m_field_list[1];
            this.name = p.string_value;
            p = this.m_field_list[2];
            this.level = p.int32_value;
            p = this.m_field_list[3];
            this.occ = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionRequest>("FactionRequest", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 6L;
            p.double_value = 0.0;
            this.objId = 0.0;
            p = this.m_field_list[1];
            p.field_type = 7L;
            p.string_value = "";
            this.name = "";
            p = this.m_field_list[2];
            p.field_type = 1L;
            p.int32_value = 0;
            this.level = 0;
            p = this.m_field_list[3];
            p.field_type = 1L;
            p.int32_value = 0;
            this.occ = 0;
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].string_value = this.name;
            this.m_field_list[2].int32_value = this.level;
            this.m_field_list[3].int32_value = this.occ;
            this.serialize_stream(stream);
        }
    }

    /// <summary>
    /// A result code in slot 0 and a repeated FactionRequest list in slot 1.
    /// </summary>
    public class FactionRequestList : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code;
        public List<FactionRequest> requestList = new List<FactionRequest>();

        public FactionRequestList() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            IList col = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            // Takes the decoded list out of slot 1 and detaches it so that requestList alone keeps
            // the requests.
            col = p.object_value as IList;
            p.object_value = null;
            if (col != null)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    // Example: two decoded requests give requestList a Count of 2, and the decoded
                    // list ends with a Count of 0.
                    this.requestList.Add(col[i] as FactionRequest);
                }
                col.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionRequestList>("FactionRequestList", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 108L;
            p.field_type_name = "FactionRequest";
            if ((this.requestList != null) && (this.requestList.Count > 0))
            {
                for (int i = 0; i < this.requestList.Count; i++)
                {
                    // Disposing returns each request to the pool. A caller still holding one from
                    // an earlier Deserialize may see it reused by another message.
                    this.requestList[i].Dispose();
                }
                this.requestList.Clear();
            }
            if (p.object_value == null)
            {
                p.object_value = this.requestList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            // code is written to slot 0 and the live requestList is reattached to slot 1 before
            // writing.
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.requestList;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// An invitation carrying an objId and name, then a factionId and fName. The slot order objId,
    /// name, factionId, fName differs from the declaration order.
    /// </summary>
    public class FactionInvite : ProtoMessage, IDisposable, IObjectInPool
    {
        public string factionId = "";
        public string fName = "";
        public string name = "";
        public double objId;

        public FactionInvite() : base()
        {
            m_field_size = 4L;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// All four values are plain copies out of their slots. Slot 0 is read as a double and the
        /// rest as strings.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.objId = p.double_value;
            p = this.m_field_list[1];
            this.name = p.string_value;
            p = this.m_field_list[2];
            this.factionId = p.string_value;
            p = this.m_field_list[3];
            this.fName = p.string_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionInvite>("FactionInvite", this);
        }

        /// <summary>
        /// Every string slot gets the empty string. The objId slot and field go back to 0.0.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 6L;
            p.double_value = 0.0;
            this.objId = 0.0;
            p = this.m_field_list[1];
            p.field_type = 7L;
            p.string_value = "";
            this.name = "";
            p = this.m_field_list[2];
            p.field_type = 7L;
            p.string_value = "";
            this.factionId = "";
            p = this.m_field_list[3];
            p.field_type = 7L;
            p.string_value = "";
            this.fName = "";
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].string_value = this.name;
            this.m_field_list[2].string_value = this.factionId;
            this.m_field_list[3].string_value = this.fName;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// Holds skillId in slot 0 and level in slot 1, the reverse of the declaration order.
    /// </summary>
    public class FactionSkill : ProtoMessage, IDisposable, IObjectInPool
    {
        public int level;
        public int skillId;

        public FactionSkill() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Reset first, then read skillId from index 0 and level from index 1, the same indices
        /// Serialize writes.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.skillId = p.int32_value;
            p = this.m_field_list[1];
            this.level = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionSkill>("FactionSkill", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.skillId = 0;
            p = this.m_field_list[1];
            p.field_type = 1L;
            p.int32_value = 0;
            this.level = 0;
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.skillId;
            this.m_field_list[1].int32_value = this.level;
            this.serialize_stream(stream);
        }
    }

    /// <summary>
    /// A result code plus a repeated FactionSkill list, handled like the other message lists:
    /// disposed on reset, taken and detached on Deserialize.
    /// </summary>
    public class FactionSkillList : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code;
        public List<FactionSkill> skillList = new List<FactionSkill>();

        public FactionSkillList() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            IList col = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            // As in the other list classes, the decoded list is read and then detached from the
            // slot.
            col = p.object_value as IList;
            p.object_value = null;
            if (col != null)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    // A decoded element of another type is added as null by the as-cast.
                    this.skillList.Add(col[i] as FactionSkill);
                }
                col.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionSkillList>("FactionSkillList", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 108L;
            p.field_type_name = "FactionSkill";
            if ((this.skillList != null) && (this.skillList.Count > 0))
            {
                for (int i = 0; i < this.skillList.Count; i++)
                {
                    // Each skill goes back to the pool before the list is cleared.
                    this.skillList[i].Dispose();
                }
                this.skillList.Clear();
            }
            if (p.object_value == null)
            {
                p.object_value = this.skillList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.skillList;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// A result code plus a repeated SingleItem list in slot 1. Its elements are disposed on reset
    /// like the other message lists.
    /// </summary>
    public class FactionBag : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code;
        public List<SingleItem> itemList = new List<SingleItem>();

        public FactionBag() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            IList col = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            // The decoded items are copied into itemList, which reset has already emptied.
            col = p.object_value as IList;
            p.object_value = null;
            if (col != null)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    this.itemList.Add(col[i] as SingleItem);
                }
                col.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionBag>("FactionBag", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 108L;
            p.field_type_name = "SingleItem";
            if ((this.itemList != null) && (this.itemList.Count > 0))
            {
                // Returns each item to the pool. A reference kept from before reset may then be
                // reused by another message.
                for (int i = 0; i < this.itemList.Count; i++)
                {
                    this.itemList[i].Dispose();
                }
                this.itemList.Clear();
            }
            if (p.object_value == null)
            {
                p.object_value = this.itemList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.itemList;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// A uuid string in slot 0 and an int count in slot 1.
    /// </summary>
    public class FactionItem : ProtoMessage, IDisposable, IObjectInPool
    {
        public int count;
        public string uuid = "";

        public FactionItem() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.uuid = p.string_value;
            p = this.m_field_list[1];
            this.count = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionItem>("FactionItem", this);
        }

        /// <summary>
        /// uuid returns to the empty string and count to 0, in both slot and field.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 7L;
            p.string_value = "";
            this.uuid = "";
            p = this.m_field_list[1];
            p.field_type = 1L;
            p.int32_value = 0;
            this.count = 0;
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].string_value = this.uuid;
            this.m_field_list[1].int32_value = this.count;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// One bag log entry: objId, name, oper, a nested SingleItem and tm, in slots 0 to 4. The
    /// nested item follows the same dispose-and-take rule as mem in FactionMemberEx.
    /// </summary>
    public class FactionBagLog : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Created when the field is initialized, so the constructor's reset only resets it and
        /// puts it into slot 3.
        /// </summary>
        public SingleItem item = ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
        public string name = "";
        public int oper;
        public double objId;
        public int tm;

        public FactionBagLog() : base()
        {
            m_field_size = 5L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.objId = p.double_value;
            p = this.m_field_list[1];
            this.name = p.string_value;
            p = this.m_field_list[2];
            this.oper = p.int32_value;
            p = this.m_field_list[3];
            // The item reset left in slot 3 is returned to the pool first, then replaced by the
            // decoded SingleItem. If the cast fails, item stays null until the next reset.
            if (this.item != null)
            {
                this.item.Dispose();
            }
            this.item = p.object_value as SingleItem;
            // Detaching the slot leaves item as the only reference. Serialize sets slot 3 again
            // before writing.
            p.object_value = null;
            p = this.m_field_list[4];
            this.tm = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionBagLog>("FactionBagLog", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 6L;
            p.double_value = 0.0;
            this.objId = 0.0;
            p = this.m_field_list[1];
            p.field_type = 7L;
            p.string_value = "";
            this.name = "";
            p = this.m_field_list[2];
            p.field_type = 1L;
            p.int32_value = 0;
            this.oper = 0;
            p = this.m_field_list[3];
            p.field_type = 8L;
            p.field_type_name = "SingleItem";
            // The existing item is reset and reused. A new one comes from the factory only when
            // item is null.
            if (this.item != null)
            {
                this.item.reset();
            }
            else
            {
                this.item = ProtoFactory.Instance().create_instance("SingleItem") as SingleItem;
            }
            p.object_value = this.item;
            p = this.m_field_list[4];
            p.field_type = 1L;
            p.int32_value = 0;
            this.tm = 0;
        }
        /// <summary>
        /// The order here must match Deserialize: objId, name, oper, item, tm in slots 0 to 4.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].string_value = this.name;
            this.m_field_list[2].int32_value = this.oper;
            this.m_field_list[3].object_value = this.item;
            this.m_field_list[4].int32_value = this.tm;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// A result code plus a repeated FactionBagLog list. Each log owns a nested item, so disposing
    /// a log hands the log itself back to the pool.
    /// </summary>
    public class FactionBagLogList : ProtoMessage, IDisposable, IObjectInPool
    {
        public int code;
        public List<FactionBagLog> logList = new List<FactionBagLog>();

        public FactionBagLogList() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            IList col = null;
            p = this.m_field_list[0];
            this.code = p.int32_value;
            p = this.m_field_list[1];
            // The slot's list is taken and detached, and its log objects are moved into logList.
            col = p.object_value as IList;
            p.object_value = null;
            if (col != null)
            {
                for (int i = 0; i < col.Count; i++)
                {
                    this.logList.Add(col[i] as FactionBagLog);
                }
                col.Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionBagLogList>("FactionBagLogList", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.code = 0;
            p = this.m_field_list[1];
            p.field_type = 108L;
            p.field_type_name = "FactionBagLog";
            // Every old log entry goes back to the pool before the list is cleared. Skipped when
            // the list is empty.
            if ((this.logList != null) && (this.logList.Count > 0))
            {
                for (int i = 0; i < this.logList.Count; i++)
                {
                    this.logList[i].Dispose();
                }
                this.logList.Clear();
            }
            // After Deserialize detached the slot, logList is attached again. Otherwise the list
            // already attached is cleared in place.
            if (p.object_value == null)
            {
                p.object_value = this.logList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.code;
            this.m_field_list[1].object_value = this.logList;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// A star value in slot 0 and a repeated string list in slot 1. It is the only list of plain
    /// values here, so its elements are never disposed.
    /// </summary>
    public class FactionGroup : ProtoMessage, IDisposable, IObjectInPool
    {
        public List<string> nameList = new List<string>();
        public int star;

        public FactionGroup() : base()
        {
            m_field_size = 2L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.star = p.int32_value;
            p = this.m_field_list[1];
            // Unlike the message lists, the decoded List<string> replaces nameList outright
            // instead of being copied, and the slot is detached. If the slot holds something other
            // than a List<string>, the as-cast gives null.
            this.nameList = p.object_value as List<string>;
            p.object_value = null;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionGroup>("FactionGroup", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.star = 0;
            p = this.m_field_list[1];
            // Slots holding a repeated string get 107 and are given no element type name.
            p.field_type = 107L;
            // Strings hold nothing pooled, so a plain Clear is enough, with no per-element
            // Dispose.
            this.nameList.Clear();
            // The first reset, or one after Deserialize detached the slot, attaches nameList.
            // Otherwise the attached list is cleared in place.
            if (p.object_value == null)
            {
                p.object_value = this.nameList;
            }
            else
            {
                (p.object_value as IList).Clear();
            }
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.star;
            // Reattaches the current nameList, which may be the list Deserialize adopted from the
            // stream.
            this.m_field_list[1].object_value = this.nameList;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// Two strings, left and right, and an int win, stored in slots 0 to 2 in declaration order.
    /// FactionAgainst holds two of these.
    /// </summary>
    public class AgainstInfo : ProtoMessage, IDisposable, IObjectInPool
    {
        public string left = "";
        public string right = "";
        public int win;

        public AgainstInfo() : base()
        {
            m_field_size = 3L;
            this.init_fields();
            this.reset();
        }

        /// <summary>
        /// Plain copies out of three slots: two strings and one int.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.left = p.string_value;
            p = this.m_field_list[1];
            this.right = p.string_value;
            p = this.m_field_list[2];
            this.win = p.int32_value;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<AgainstInfo>("AgainstInfo", this);
        }

        /// <summary>
        /// Both strings return to empty and win to 0.
        /// </summary>
        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 7L;
            p.string_value = "";
            this.left = "";
            p = this.m_field_list[1];
            p.field_type = 7L;
            p.string_value = "";
            this.right = "";
            p = this.m_field_list[2];
            p.field_type = 1L;
            p.int32_value = 0;
            this.win = 0;
        }
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].string_value = this.left;
            this.m_field_list[1].string_value = this.right;
            this.m_field_list[2].int32_value = this.win;
            this.serialize_stream(stream);
        }
    }
    /// <summary>
    /// Pairs a star value in slot 0 with two nested AgainstInfo messages, firstGroup in slot 1 and
    /// secondGroup in slot 2, each managed on its own.
    /// </summary>
    public class FactionAgainst : ProtoMessage, IDisposable, IObjectInPool
    {
        /// <summary>
        /// Both groups come from the factory when the field is initialized, before the
        /// constructor's reset, which then only resets them.
        /// </summary>
        public AgainstInfo firstGroup = ProtoFactory.Instance().create_instance("AgainstInfo") as AgainstInfo;
        public AgainstInfo secondGroup = ProtoFactory.Instance().create_instance("AgainstInfo") as AgainstInfo;
        public int star;

        public FactionAgainst() : base()
        {
            m_field_size = 3L;
            this.init_fields();
            this.reset();
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField p = null;
            p = this.m_field_list[0];
            this.star = p.int32_value;
            p = this.m_field_list[1];
            // firstGroup is returned to the pool before being replaced by the decoded object from
            // slot 1. The second group is handled the same way, independently.
            if (this.firstGroup != null)
            {
                this.firstGroup.Dispose();
            }
            this.firstGroup = p.object_value as AgainstInfo;
            p.object_value = null;
            p = this.m_field_list[2];
            if (this.secondGroup != null)
            {
                this.secondGroup.Dispose();
            }
            // A failed cast here nulls only secondGroup; the next reset recreates it without
            // touching firstGroup.
            this.secondGroup = p.object_value as AgainstInfo;
            p.object_value = null;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionAgainst>("FactionAgainst", this);
        }

        public void reset()
        {
            ProtoField p = this.m_field_list[0];
            p.field_type = 1L;
            p.int32_value = 0;
            this.star = 0;
            p = this.m_field_list[1];
            p.field_type = 8L;
            p.field_type_name = "AgainstInfo";
            // Each group is reset in place when present and created through the factory when null,
            // then put back into its own slot.
            if (this.firstGroup != null)
            {
                this.firstGroup.reset();
            }
            else
            {
                this.firstGroup = ProtoFactory.Instance().create_instance("AgainstInfo") as AgainstInfo;
            }
            p.object_value = this.firstGroup;
            p = this.m_field_list[2];
            p.field_type = 8L;
            p.field_type_name = "AgainstInfo";
            if (this.secondGroup != null)
            {
                this.secondGroup.reset();
            }
            else
            {
                this.secondGroup = ProtoFactory.Instance().create_instance("AgainstInfo") as AgainstInfo;
            }
            p.object_value = this.secondGroup;
        }
        /// <summary>
        /// Reattaches both groups, which Deserialize detached, and writes star to slot 0 before
        /// serialize_stream.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.star;
            this.m_field_list[1].object_value = this.firstGroup;
            this.m_field_list[2].object_value = this.secondGroup;
            this.serialize_stream(stream);
        }
    }
}
