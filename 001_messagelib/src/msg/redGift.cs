/*
 * Pooled message classes for records, their per-record participant entries and lists of both, each
 * mirroring its public fields into indexed ProtoField slots. Scalars go through int32_value or
 * string_value, and list fields use a slot whose type code is 108 with an element type name.
 * Serialize links or copies fields into slots before serialize_stream, and Deserialize resets,
 * reads, and then copies values out, moving list elements from the stream's list into the
 * message's own list. reset disposes every list element back to the factory pool, so a message
 * owns its elements until its next reset or Deserialize.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg{
    /// <summary>
    /// Two-slot key, int serverId at 0 and string uuid at 1.
    /// </summary>
    public class RedGiftBasicInfo : ProtoMessage,IDisposable,IObjectInPool{
       public int serverId;
       public string uuid = "";
    
        public RedGiftBasicInfo()
        {
          m_field_size = 2;
          init_fields();
          reset();
        }

        /// <summary>
        /// Zeroes serverId and sets uuid to "" in both slot and field.
        /// </summary>
        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             serverId = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)7);
             field.string_value = "";
             uuid = "";
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.RedGiftBasicInfo>("RedGiftBasicInfo", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = serverId;
            m_field_list[1].string_value = uuid;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            serverId = field.int32_value;
            field = m_field_list[1];
            uuid = field.string_value;
       }
    }

    /// <summary>
    /// Four slots: string name at 0, then ints occ, value and isBest at 1 through 3.
    /// </summary>
    public class OpenRedPerson : ProtoMessage,IDisposable,IObjectInPool{
       public string name = "";
       public int occ;
       public int value;
       public int isBest;
    
        public OpenRedPerson()
        {
          m_field_size = 4;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)7);
             field.string_value = "";
             name = "";
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             occ = 0;
             field = m_field_list[2];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             value = 0;
             field = m_field_list[3];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             isBest = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.OpenRedPerson>("OpenRedPerson", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].string_value = name;
            m_field_list[1].int32_value = occ;
            m_field_list[2].int32_value = value;
            m_field_list[3].int32_value = isBest;

            serialize_stream(stream);
       }


       /// <summary>
       /// Fields are filled from slots 0 to 3 after reset and the stream read, in the same order
       /// Serialize wrote them.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            name = field.string_value;
            field = m_field_list[1];
            occ = field.int32_value;
            field = m_field_list[2];
            value = field.int32_value;
            field = m_field_list[3];
            isBest = field.int32_value;
       }
    }

    /// <summary>
    /// Ten slots with nine scalars at 0 through 8 and the OpenRedPerson list last at 9; the list's
    /// index must stay 9 in all three methods.
    /// </summary>
    public class RedGiftInfo : ProtoMessage,IDisposable,IObjectInPool{
       public int serverId;
       public string serverName = "";
       public string uuid = "";
       public string name = "";
       public int occ;
       public int state;
       public int hadGet;
       public int total;
       public int selfValue;
       public List<OpenRedPerson> open = new List<OpenRedPerson>();
    
        public RedGiftInfo()
        {
          // Ten slots, indices 0 through 9, the last of them the list slot.
          m_field_size = 10;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             serverId = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)7);
             field.string_value = "";
             serverName = "";
             field = m_field_list[2];
             field.field_type = ((ulong)7);
             field.string_value = "";
             uuid = "";
             field = m_field_list[3];
             field.field_type = ((ulong)7);
             field.string_value = "";
             name = "";
             field = m_field_list[4];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             occ = 0;
             field = m_field_list[5];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             state = 0;
             field = m_field_list[6];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             hadGet = 0;
             field = m_field_list[7];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             total = 0;
             field = m_field_list[8];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             selfValue = 0;
             field = m_field_list[9];
             field.field_type = ((ulong)108);
             field.field_type_name = "OpenRedPerson";
             // Each OpenRedPerson is returned to the pool before open is cleared, so entries read
             // by an earlier Deserialize are no longer valid after this.
             if(open != null && open.Count > 0)
               {
                  for(int ii = 0; ii < open.Count; ++ii)
                  {
                     open[ii].Dispose();
                  }
                  open.Clear();
               }
               // An empty slot, as Deserialize leaves it, is linked to open; a slot already
               // holding a list, as after Serialize, has that list cleared instead.
               if(field.object_value == null)
               {
                 field.object_value = open;
               }
               else
               {
                  IList pList = field.object_value as IList;
                  pList.Clear();
               }
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.RedGiftInfo>("RedGiftInfo", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = serverId;
            m_field_list[1].string_value = serverName;
            m_field_list[2].string_value = uuid;
            m_field_list[3].string_value = name;
            m_field_list[4].int32_value = occ;
            m_field_list[5].int32_value = state;
            m_field_list[6].int32_value = hadGet;
            m_field_list[7].int32_value = total;
            m_field_list[8].int32_value = selfValue;
            // Slot 9 is relinked to open on each write because Deserialize leaves it null.
            m_field_list[9].object_value = open;

            serialize_stream(stream);
       }


       /// <summary>
       /// Scalars are read from slots 0 to 8 first, then the list in slot 9 is moved into open.
       /// </summary>
       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null,fieldreserveOpen= null;IList reserveOpen = null;
            field = m_field_list[0];
            serverId = field.int32_value;
            field = m_field_list[1];
            serverName = field.string_value;
            field = m_field_list[2];
            uuid = field.string_value;
            field = m_field_list[3];
            name = field.string_value;
            field = m_field_list[4];
            occ = field.int32_value;
            field = m_field_list[5];
            state = field.int32_value;
            field = m_field_list[6];
            hadGet = field.int32_value;
            field = m_field_list[7];
            total = field.int32_value;
            field = m_field_list[8];
            selfValue = field.int32_value;
            field = m_field_list[9];
            // The stream's list is detached from slot 9 and the slot left null so the next reset
            // links open back into it.
            fieldreserveOpen = field;reserveOpen= field.object_value as IList;
            field.object_value = null;
            if (reserveOpen != null)
              {
                 for(int ii = 0; ii < reserveOpen.Count; ++ii)
                 {
                     // Each entry reference moves into open, then the stream's list is cleared so
                     // open is the message's one collection holding them; two entries read give
                     // open.Count 2.
                     open.Add(reserveOpen[ii] as OpenRedPerson);
                 }
                 reserveOpen.Clear();
              }
       }
    }

    /// <summary>
    /// List of RedGiftInfo in slot 0 plus int opt in slot 1; each RedGiftInfo carries its own open
    /// list, so the elements here hold nested lists of their own.
    /// </summary>
    public class RedGiftList : ProtoMessage,IDisposable,IObjectInPool{
       public List<RedGiftInfo> list = new List<RedGiftInfo>();
       public int opt;
    
        public RedGiftList()
        {
          m_field_size = 2;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)108);
             field.field_type_name = "RedGiftInfo";
             // Each RedGiftInfo goes back to the pool before the list is cleared.
             if(list != null && list.Count > 0)
               {
                  for(int ii = 0; ii < list.Count; ++ii)
                  {
                     list[ii].Dispose();
                  }
                  list.Clear();
               }
               // An empty slot is linked to list; a slot still holding a list, as after Serialize,
               // has that list cleared.
               if(field.object_value == null)
               {
                 field.object_value = list;
               }
               else
               {
                  IList pList = field.object_value as IList;
                  pList.Clear();
               }
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             opt = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.RedGiftList>("RedGiftList", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            // Slot 0 is relinked to list before writing, since Deserialize leaves it null.
            m_field_list[0].object_value = list;
            m_field_list[1].int32_value = opt;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null,fieldreserveList= null;IList reserveList = null;
            field = m_field_list[0];
            // The list read from the stream is taken off slot 0 and the slot left null for the
            // next reset to relink.
            fieldreserveList = field;reserveList= field.object_value as IList;
            field.object_value = null;
            if (reserveList != null)
              {
                 for(int ii = 0; ii < reserveList.Count; ++ii)
                 {
                     // References move into list and the stream's list is cleared afterwards.
                     list.Add(reserveList[ii] as RedGiftInfo);
                 }
                 reserveList.Clear();
              }
            field = m_field_list[1];
            opt = field.int32_value;
       }
    }

    /// <summary>
    /// Four slots: int serverId at 0, strings serverName and name at 1 and 2, and double time at 3.
    /// </summary>
    public class RedGiftNote : ProtoMessage,IDisposable,IObjectInPool{
       public int serverId;
       public string serverName = "";
       public string name = "";
       public double time;
    
        public RedGiftNote()
        {
          m_field_size = 4;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             serverId = 0;
             field = m_field_list[1];
             field.field_type = ((ulong)7);
             field.string_value = "";
             serverName = "";
             field = m_field_list[2];
             field.field_type = ((ulong)7);
             field.string_value = "";
             name = "";
             field = m_field_list[3];
             // time uses code 6 with double_value, the only double in this class.
             field.field_type = ((ulong)6);
             field.double_value = 0.0;
             time = 0.0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.RedGiftNote>("RedGiftNote", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].int32_value = serverId;
            m_field_list[1].string_value = serverName;
            m_field_list[2].string_value = name;
            m_field_list[3].double_value = time;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null;
            field = m_field_list[0];
            serverId = field.int32_value;
            field = m_field_list[1];
            serverName = field.string_value;
            field = m_field_list[2];
            name = field.string_value;
            field = m_field_list[3];
            time = field.double_value;
       }
    }

    /// <summary>
    /// List of RedGiftNote in slot 0 plus int opt in slot 1, under the same ownership rules as
    /// RedGiftList: reset disposes the notes and Deserialize moves the read notes into list.
    /// </summary>
    public class RedGiftNoteList : ProtoMessage,IDisposable,IObjectInPool{
       public List<RedGiftNote> list = new List<RedGiftNote>();
       public int opt;
    
        public RedGiftNoteList()
        {
          m_field_size = 2;
          init_fields();
          reset();
        }

        public void reset()
        {
             ProtoField field = m_field_list[0];
             field.field_type = ((ulong)108);
             field.field_type_name = "RedGiftNote";
             // Notes go back to the pool before the list is cleared, so references kept from an
             // earlier read are invalid after this.
             if(list != null && list.Count > 0)
               {
                  for(int ii = 0; ii < list.Count; ++ii)
                  {
                     list[ii].Dispose();
                  }
                  list.Clear();
               }
               // An empty slot is linked to list; one still holding a list has that list cleared
               // instead.
               if(field.object_value == null)
               {
                 field.object_value = list;
               }
               else
               {
                  IList pList = field.object_value as IList;
                  pList.Clear();
               }
             field = m_field_list[1];
             field.field_type = ((ulong)1);
             field.int32_value = 0;
             opt = 0;
       }

       public void Dispose() 
       {
            ProtoFactory.Instance().recycle_instance<global::msg.RedGiftNoteList>("RedGiftNoteList", this);
       }

       public override void Serialize(ProtoWriterStream stream)
       {
            m_field_list[0].object_value = list;
            m_field_list[1].int32_value = opt;

            serialize_stream(stream);
       }


       public override void Deserialize(ProtoReaderStream stream)
       {
            reset();
            this.unserialize_stream(stream);

            ProtoField field = null,fieldreserveList= null;IList reserveList = null;
            field = m_field_list[0];
            // The stream's list is detached and the slot left null, so the next reset links list
            // back into slot 0.
            fieldreserveList = field;reserveList= field.object_value as IList;
            field.object_value = null;
            if (reserveList != null)
              {
                 for(int ii = 0; ii < reserveList.Count; ++ii)
                 {
                     // Each note reference is appended to list, which reset emptied, and the
                     // stream's list is cleared afterwards.
                     list.Add(reserveList[ii] as RedGiftNote);
                 }
                 reserveList.Clear();
              }
            field = m_field_list[1];
            opt = field.int32_value;
       }
    }
}
