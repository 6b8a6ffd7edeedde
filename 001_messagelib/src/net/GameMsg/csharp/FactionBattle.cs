/*
 * Defines four pooled wire messages: a per-object record with a camp and a position, a panel with
 * two sides' counters plus lists of flags and objects, a per-player ranking row, and a finish
 * message holding a ranking list and a winning camp. Each class keeps its public fields mirrored
 * in an indexed list of ProtoField slots. reset clears both the slots and the fields. Serialize
 * copies the fields into the slots and then calls serialize_stream. Deserialize calls reset, then
 * unserialize_stream, then copies the slots back into the fields. List fields own their element
 * messages and return them to the pool through Dispose, and ProtoFactory hands out and takes back
 * whole instances so they are reused.
 */
using System;
using System.Collections.Generic;
namespace msg{
    /// <summary>
    /// Slot index is the wire order: 0 objId, 1 camp, 2 posX, 3 posY. reset, Serialize and
    /// Deserialize must all use the same index for a field, or values land in the wrong field on
    /// the other side.
    /// </summary>
    public class FactionBattleObj : ProtoMessage, System.IDisposable, IObjectInPool{
        /// <summary>
        /// objId travels in a double slot rather than an integer one, so it is read and written
        /// through double_value.
        /// </summary>
        public double objId;
        public int camp;
        public int posX;
        public int posY;

        public FactionBattleObj()
        {
            // m_field_size is assigned before init_fields runs. reset and Serialize index slots 0
            // to 3, so this count and the highest index used must agree when a field is added or
            // removed.
            this.m_field_size = 4;
            init_fields();
            // Running reset here gives a new instance its slot type codes and zero values, so
            // serializing it untouched sends all zeros.
            reset();
        }

        public void reset()
        {
            // The type code is set on every reset together with the value member that Serialize
            // and Deserialize use for that slot, here double_value for slot 0. Changing one
            // without the other breaks the round trip.
            ProtoField o1 = m_field_list[0];
            o1.field_type = 6;
            o1.double_value = 0;
            this.objId = 0;

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.camp = 0;

            o1 = m_field_list[2];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.posX = 0;

            o1 = m_field_list[3];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.posY = 0;
        }
        //回收
        public void Dispose()
        {
            // Returns this instance to ProtoFactory under its class name instead of letting it be
            // collected. Dispose does not call reset itself, and the caller must not keep using
            // the object afterwards.
            ProtoFactory.Instance().recycle_instance<FactionBattleObj>("FactionBattleObj", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            // Fields are copied into the slots only here, so edits to the public fields are not
            // visible in m_field_list until Serialize runs.
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].int32_value = this.camp;
            this.m_field_list[2].int32_value = this.posX;
            this.m_field_list[3].int32_value = this.posY;

            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs before unserialize_stream so the slots and fields start from zero. The
            // fields are then read back in the same slot order that Serialize wrote them.
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.objId = o1.double_value;

            o1 = this.m_field_list[1];
            this.camp = o1.int32_value;

            o1 = this.m_field_list[2];
            this.posX = o1.int32_value;

            o1 = this.m_field_list[3];
            this.posY = o1.int32_value;

            }
    }

    public class FactionBattlePanelInfo : ProtoMessage, System.IDisposable, IObjectInPool{
        public int resNumA;
        public int scoreA;
        public int resNumB;
        public int scoreB;
        /// <summary>
        /// flag and objs own their elements: reset calls Dispose on each one. An element added by a
        /// caller is handed over to this message and must not be disposed or reused separately.
        /// </summary>
        public List<FactionBattleFlag> flag = new List<FactionBattleFlag>();
        public List<FactionBattleObj> objs = new List<FactionBattleObj>();

        public FactionBattlePanelInfo()
        {
            // Six slots: four counters in 0 to 3, then the flag list in 4 and the object list in
            // 5.
            this.m_field_size = 6;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.resNumA = 0;

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.scoreA = 0;

            o1 = m_field_list[2];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.resNumB = 0;

            o1 = m_field_list[3];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.scoreB = 0;

            o1 = m_field_list[4];
            o1.field_type = 108;
            o1.field_type_name = "FactionBattleFlag";
            // Each element goes back to the pool before the list is emptied. Clearing first would
            // drop the elements without disposing them.
            if (this.flag != null && this.flag.Count > 0) {int il4 = this.flag.Count; for (int i4 = 0; i4 < il4; i4 ++){this.flag[i4].Dispose();}this.flag.Clear();}
            // After the first reset the slot points at this class's own list. If it already holds
            // a list, that list is cleared rather than replaced, which is a no-op when it is flag
            // itself.
            if (o1.object_value == null)
            {
                o1.object_value = this.flag;
            } else {
                (o1.object_value as System.Collections.IList).Clear();
            }

            o1 = m_field_list[5];
            o1.field_type = 108;
            o1.field_type_name = "FactionBattleObj";
            if (this.objs != null && this.objs.Count > 0) {int il5 = this.objs.Count; for (int i5 = 0; i5 < il5; i5 ++){this.objs[i5].Dispose();}this.objs.Clear();}
            if (o1.object_value == null)
            {
                o1.object_value = this.objs;
            } else {
                (o1.object_value as System.Collections.IList).Clear();
            }
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionBattlePanelInfo>("FactionBattlePanelInfo", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].int32_value = this.resNumA;
            this.m_field_list[1].int32_value = this.scoreA;
            this.m_field_list[2].int32_value = this.resNumB;
            this.m_field_list[3].int32_value = this.scoreB;

            // The slot is re-pointed at the current list on every send, because Deserialize nulls
            // the slot and a caller may have assigned a new list to flag.
            this.m_field_list[4].object_value = this.flag;

            this.m_field_list[5].object_value = this.objs;


            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;
            System.Collections.IList o2 = null;

            o1 = this.m_field_list[0];
            this.resNumA = o1.int32_value;

            o1 = this.m_field_list[1];
            this.scoreA = o1.int32_value;

            o1 = this.m_field_list[2];
            this.resNumB = o1.int32_value;

            o1 = this.m_field_list[3];
            this.scoreB = o1.int32_value;

            o1 = this.m_field_list[4];
            // The slot holds the list that unserialize_stream filled. It is detached by nulling
            // the slot, its elements are appended to flag, and it is then cleared so that only
            // flag holds them. For example, three decoded flags give il5 = 3, three Add calls and
            // an empty o2. An element of another type is added as null through the as cast.
            o2 = o1.object_value as System.Collections.IList;
            o1.object_value = null;
            // When the slot holds no list, flag stays empty as reset left it.
            if (o2 != null) {
                int il5 = o2.Count;
                for (int i5 = 0; i5 < il5; i5 ++){
                    this.flag.Add(o2[i5] as FactionBattleFlag);
                }
            o2.Clear();
            }

            o1 = this.m_field_list[5];
            // Same move as for flag: the decoded objects end up owned only by objs and are
            // disposed by the next reset.
            o2 = o1.object_value as System.Collections.IList;
            o1.object_value = null;
            if (o2 != null) {
                int il6 = o2.Count;
                for (int i6 = 0; i6 < il6; i6 ++){
                    this.objs.Add(o2[i6] as FactionBattleObj);
                }
            o2.Clear();
            }

            }
    }

    public class FactionBattleRankItem : ProtoMessage, System.IDisposable, IObjectInPool{
        public double objId;
        public int rank;
        /// <summary>
        /// name starts as an empty string, and reset sets it back to empty, so a fresh row never
        /// carries a null name.
        /// </summary>
        public string name = "";
        public int camp;
        public int kill;
        public int dead;
        public int flag;
        public int rankGong;
        public int matchGong;

        public FactionBattleRankItem()
        {
            // Nine slots in the order of the declarations, with name as the only string slot at
            // index 2.
            this.m_field_size = 9;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 6;
            o1.double_value = 0;
            this.objId = 0;

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.rank = 0;

            o1 = m_field_list[2];
            o1.field_type = 7;
            o1.string_value = "";
            this.name = "";

            o1 = m_field_list[3];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.camp = 0;

            o1 = m_field_list[4];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.kill = 0;

            o1 = m_field_list[5];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.dead = 0;

            o1 = m_field_list[6];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.flag = 0;

            o1 = m_field_list[7];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.rankGong = 0;

            o1 = m_field_list[8];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.matchGong = 0;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionBattleRankItem>("FactionBattleRankItem", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            this.m_field_list[0].double_value = this.objId;
            this.m_field_list[1].int32_value = this.rank;

            // The name is passed to the slot as it is. Any trimming or length check has to happen
            // before Serialize.
            this.m_field_list[2].string_value = this.name;
            this.m_field_list[3].int32_value = this.camp;
            this.m_field_list[4].int32_value = this.kill;
            this.m_field_list[5].int32_value = this.dead;
            this.m_field_list[6].int32_value = this.flag;
            this.m_field_list[7].int32_value = this.rankGong;
            this.m_field_list[8].int32_value = this.matchGong;
            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;

            o1 = this.m_field_list[0];
            this.objId = o1.double_value;

            o1 = this.m_field_list[1];
            this.rank = o1.int32_value;

            o1 = this.m_field_list[2];
            this.name = o1.string_value;

            o1 = this.m_field_list[3];
            this.camp = o1.int32_value;

            o1 = this.m_field_list[4];
            this.kill = o1.int32_value;

            o1 = this.m_field_list[5];
            this.dead = o1.int32_value;

            o1 = this.m_field_list[6];
            this.flag = o1.int32_value;

            o1 = this.m_field_list[7];
            this.rankGong = o1.int32_value;

            o1 = this.m_field_list[8];
            this.matchGong = o1.int32_value;

            }
    }

    public class FactionBattleFinish : ProtoMessage, System.IDisposable, IObjectInPool{
        /// <summary>
        /// rank owns its row messages, which are disposed on reset, in the same way as the lists in
        /// the panel message.
        /// </summary>
        public List<FactionBattleRankItem> rank = new List<FactionBattleRankItem>();
        public int winCamp;

        public FactionBattleFinish()
        {
            this.m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField o1 = m_field_list[0];
            o1.field_type = 108;
            o1.field_type_name = "FactionBattleRankItem";
            // Rows are disposed one by one before the list is cleared, so a finish message that is
            // reset or decoded again releases its old ranking to the pool.
            if (this.rank != null && this.rank.Count > 0) {int il1 = this.rank.Count; for (int i1 = 0; i1 < il1; i1 ++){this.rank[i1].Dispose();}this.rank.Clear();}
            if (o1.object_value == null)
            {
                o1.object_value = this.rank;
            } else {
                (o1.object_value as System.Collections.IList).Clear();
            }

            o1 = m_field_list[1];
            o1.field_type = 1;
            o1.int32_value = 0;
            this.winCamp = 0;
        }
        //回收
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<FactionBattleFinish>("FactionBattleFinish", this);
        }
    

        public override void Serialize(ProtoWriterStream stream)
        {
            // The ranking list is slot 0 and winCamp is slot 1, so here the list comes before the
            // integer in the slot order.
            this.m_field_list[0].object_value = this.rank;


            this.m_field_list[1].int32_value = this.winCamp;

            this.serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            this.reset();
            this.unserialize_stream(stream);
            ProtoField o1 = null;
            System.Collections.IList o2 = null;

            o1 = this.m_field_list[0];
            // Decoded rows are moved from the slot's list into rank and the slot is nulled. With
            // no list in the slot, rank stays empty and winCamp is still read from slot 1.
            o2 = o1.object_value as System.Collections.IList;
            o1.object_value = null;
            if (o2 != null) {
                int il1 = o2.Count;
                for (int i1 = 0; i1 < il1; i1 ++){
                    this.rank.Add(o2[i1] as FactionBattleRankItem);
                }
            o2.Clear();
            }

            o1 = this.m_field_list[1];
            this.winCamp = o1.int32_value;

            }
    }

}
