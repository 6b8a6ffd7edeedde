/*
 * Converts task, bounty, item, Jingjie/Baize/YinZhao and action data between plain public fields
 * and the indexed ProtoField slots that ProtoMessage reads and writes. Every class follows one
 * pattern. The constructor sets m_field_size, calls init_fields, then reset. Serialize copies the
 * public fields into their slots before serialize_stream. Deserialize resets, calls
 * unserialize_stream, then copies the slots back into the fields. Container classes hold lists of,
 * or one nested instance of, other classes here, and return old elements to ProtoFactory through
 * Dispose. Dispose hands an instance to ProtoFactory.recycle_instance under its class name for
 * reuse, so callers should drop their references once they dispose it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg{
/// <summary>
/// Four slots: taskId is slot 0, doubleExp slot 1, uuid slot 2 and count slot 3. The slot index,
/// not the order the fields are declared below, ties a field to its slot. reset, Serialize and
/// Deserialize all repeat these indexes, so all three must change together.
/// </summary>
public class TaskID : ProtoMessage,IDisposable,IObjectInPool
{
       /// <summary>
       /// Travels in slot 1 as an int32. Serialize writes true as 1 and false as 0. On read, any
       /// nonzero value becomes true, so 5 and -1 both give true.
       /// </summary>
       public bool doubleExp;

       /// <summary>
       /// Kept in slot 3, the last slot, even though it is declared second.
       /// </summary>
       public int count;

       /// <summary>
       /// Starts as an empty string, and reset sets it back to one, so a fresh or reset instance
       /// carries "" rather than null.
       /// </summary>
       public string taskId ="";

       public string uuid ="";

       /// <summary>
       /// Every constructor here keeps this order: m_field_size first, then init_fields, then
       /// reset. reset indexes m_field_list[0] to [3], so the count set here has to cover the
       /// highest index reset uses.
       /// </summary>
       public TaskID():base()
       { 
       m_field_size =4;
       init_fields ();
       reset();
       }

       /// <summary>
       /// Returns every slot and its mirrored public field to the empty value. Each slot gets a
       /// type code plus zero or an empty string, and each field gets the matching default.
       /// Deserialize calls this first, so values left from an earlier message are cleared before
       /// unserialize_stream runs.
       /// </summary>
       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=7;
       f_tmp.string_value="";
        this.taskId = "";
       f_tmp=m_field_list[1];
       // Slot 1 gets its own type code, different from the code on count's slot 3, although both
       // slots are read through int32_value. The difference marks doubleExp as a bool stored as 0
       // or 1.
       f_tmp.field_type=10;
       f_tmp.int32_value=0;
        this.doubleExp = false;
       f_tmp=m_field_list[2];
       f_tmp.field_type=7;
       f_tmp.string_value="";
        this.uuid = "";
       f_tmp=m_field_list[3];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.count = 0;
       }

        /// <summary>
        /// Returns this instance to ProtoFactory's pool under the key "TaskID" instead of releasing
        /// anything. The key is the class name, as with the name JingjieList passes to
        /// create_instance for YinZhao.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskID",this);
        }

  #region ProtoMessage_override

        /// <summary>
        /// Fields are copied into the slots just before serialize_stream, so the slots mirror the
        /// public fields only at write time. A field changed after this call has no effect on what
        /// was already written.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value=this.taskId;
            // The bool is folded to 1 or 0 here, which is what Deserialize expects when it tests
            // for nonzero.
            m_field_list[1].int32_value=this.doubleExp?1:0;
            m_field_list[2].string_value=this.uuid;
            m_field_list[3].int32_value=this.count;
            serialize_stream( stream);
        }

        /// <summary>
        /// reset clears the old values, unserialize_stream fills the slots, and each slot value is
        /// then copied back into its public field. Reading the fields before this copy would give
        /// the reset defaults.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.taskId=f_tmp.string_value;
            f_tmp=m_field_list[1];
            this.doubleExp=f_tmp.int32_value!=0;
            f_tmp=m_field_list[2];
            this.uuid=f_tmp.string_value;
            f_tmp=m_field_list[3];
            this.count=f_tmp.int32_value;
        }
 #endregion 
    }

/// <summary>
/// Eleven slots. taskId is slot 0, and the ten int fields fill slots 1 to 10 in the order type,
/// kind, state, curValue, totalValue, acceptLevel, curStep, totalStep, cumStep, isLottery.
/// </summary>
public class TaskContent : ProtoMessage,IDisposable,IObjectInPool
{
       public int type;

       public int kind;

       public int state;

       public int curValue;

       public int totalValue;

       public int acceptLevel;

       public int curStep;

       public int totalStep;

       public int cumStep;

       /// <summary>
       /// An int, not a bool like TaskID.doubleExp, so whatever integer arrives in slot 10 is kept
       /// as it is rather than folded to true or false.
       /// </summary>
       public int isLottery;

       public string taskId ="";

       public TaskContent():base()
       { 
       // Matches the eleven slots, indexes 0 to 10, that reset and the copies below use.
       m_field_size =11;
       init_fields ();
       reset();
       }

       /// <summary>
       /// Same pattern as TaskID.reset. Slot 0 holds the string, and slots 1 to 10 each get type
       /// code 1 and zero.
       /// </summary>
       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=7;
       f_tmp.string_value="";
        this.taskId = "";
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.type = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.kind = 0;
       f_tmp=m_field_list[3];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       f_tmp=m_field_list[4];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.curValue = 0;
       f_tmp=m_field_list[5];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.totalValue = 0;
       f_tmp=m_field_list[6];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.acceptLevel = 0;
       f_tmp=m_field_list[7];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.curStep = 0;
       f_tmp=m_field_list[8];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.totalStep = 0;
       f_tmp=m_field_list[9];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.cumStep = 0;
       f_tmp=m_field_list[10];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.isLottery = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskContent",this);
        }

  #region ProtoMessage_override

        /// <summary>
        /// Each field goes to the slot index reset gave it. The index decides where a field lands,
        /// not the order of these lines.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value=this.taskId;
            m_field_list[1].int32_value=this.type;
            m_field_list[2].int32_value=this.kind;
            m_field_list[3].int32_value=this.state;
            m_field_list[4].int32_value=this.curValue;
            m_field_list[5].int32_value=this.totalValue;
            m_field_list[6].int32_value=this.acceptLevel;
            m_field_list[7].int32_value=this.curStep;
            m_field_list[8].int32_value=this.totalStep;
            m_field_list[9].int32_value=this.cumStep;
            m_field_list[10].int32_value=this.isLottery;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // Without this reset, a slot left untouched by the reader would keep the value from
            // the previous message.
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.taskId=f_tmp.string_value;
            f_tmp=m_field_list[1];
            this.type=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.kind=f_tmp.int32_value;
            f_tmp=m_field_list[3];
            this.state=f_tmp.int32_value;
            f_tmp=m_field_list[4];
            this.curValue=f_tmp.int32_value;
            f_tmp=m_field_list[5];
            this.totalValue=f_tmp.int32_value;
            f_tmp=m_field_list[6];
            this.acceptLevel=f_tmp.int32_value;
            f_tmp=m_field_list[7];
            this.curStep=f_tmp.int32_value;
            f_tmp=m_field_list[8];
            this.totalStep=f_tmp.int32_value;
            f_tmp=m_field_list[9];
            this.cumStep=f_tmp.int32_value;
            f_tmp=m_field_list[10];
            this.isLottery=f_tmp.int32_value;
        }
 #endregion 
    }

/// <summary>
/// Holds a list of TaskContent messages in slot 0 and an int flag in slot 1, so the order differs
/// from BountyCopyInfo, whose list is in slot 1. The list owns its elements. reset disposes them
/// back to the pool, so a TaskContent taken from this list should not be used after the parent is
/// reset or deserialized again.
/// </summary>
public class TaskList : ProtoMessage,IDisposable,IObjectInPool
{
       public int isFirstLogin;

       /// <summary>
       /// Created once with the instance and kept. reset and Deserialize empty and refill this same
       /// list object rather than replacing it, so a reference to the list itself stays valid.
       /// </summary>
       public List<TaskContent> taskList = new List<TaskContent>();
       public TaskList():base()
       { 
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
        f_tmp=m_field_list[0];
       // Type code 108 with the element class name "TaskContent" marks a slot holding a list of
       // messages. The same pairing is used for every message list in this file.
       f_tmp.field_type=108;
       f_tmp.field_type_name="TaskContent";
       // Each old element is disposed, which sends it back to the ProtoFactory pool, before the
       // list is cleared. If the list is empty, nothing is disposed.
       if (this.taskList!=null && this.taskList.Count>0)
	   {
            for (int i = 0; i < this.taskList.Count; i++) 
			{
				this.taskList[i].Dispose();
			} 
			this.taskList.Clear();
		}
		// The slot is pointed at taskList on the first reset and after any Deserialize, since
		// Deserialize sets the slot to null. Otherwise the slot already refers to a list, and that
		// list is cleared. For example, the constructor's reset finds the slot null and binds
		// taskList. After Serialize the slot is taskList again, so a later reset only clears it.
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.taskList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       // The int flag sits after the list, in slot 1.
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.isFirstLogin = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskList",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            // The slot is pointed at taskList again because Deserialize leaves it null. This way
            // the slot refers to the current list when serialize_stream runs.
            m_field_list[0].object_value=this.taskList;
            m_field_list[1].int32_value=this.isFirstLogin;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            IList oject_tmp=null;
            // The list that unserialize_stream left in slot 0 is taken out, and the slot is set to
            // null before the elements are moved. The next reset then rebinds the slot to
            // taskList.
            f_tmp=m_field_list[0];                       
            oject_tmp=f_tmp.object_value as IList;
            f_tmp.object_value=null;
            if (oject_tmp!=null)
            { 
                // Each element is appended to taskList through "as TaskContent", so an element of
                // any other type is appended as null. For example, a slot list holding three
                // TaskContent objects leaves taskList with those three and the slot list emptied.
                for (int i = 0; i <oject_tmp.Count; i++) 
                {
                     this.taskList.Add(oject_tmp[i] as TaskContent);
                }
                // Clearing the slot's list drops its references, so the moved elements are held
                // only by taskList, and a later reset disposes them.
                oject_tmp.Clear();
            }

            f_tmp=m_field_list[1];
            this.isFirstLogin=f_tmp.int32_value;
        }
 #endregion 
    }


                //赏金副本
public class BountyCopy : ProtoMessage,IDisposable,IObjectInPool
{
       /// <summary>
       /// Slot 0. Both int fields share type code 1.
       /// </summary>
       public int index;

       public int state;

       /// <summary>
       /// A uint copied through uint32_value in slot 2 with its own type code 3. It holds 0 to
       /// 4294967295, so a value such as 3000000000 fits, which an int slot could not take.
       /// </summary>
       public uint money;

       public BountyCopy():base()
       { 
       // Three slots, indexes 0 to 2, as used by reset and the copies.
       m_field_size =3;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.index = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=3;
       f_tmp.uint32_value=0;
        this.money = 0;
       }

        public void Dispose()
        {
            // The pool key "BountyCopy" is also the field_type_name BountyCopyInfo sets on its
            // list slot.
            ProtoFactory.Instance().recycle_instance("BountyCopy",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.index;
            m_field_list[1].int32_value=this.state;
            m_field_list[2].uint32_value=this.money;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.index=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.state=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.money=f_tmp.uint32_value;
        }
 #endregion 
    }

/// <summary>
/// The int state takes slot 0 and the list of BountyCopy takes slot 1. The list goes through the
/// same dispose, clear and rebind steps as TaskList's.
/// </summary>
public class BountyCopyInfo : ProtoMessage,IDisposable,IObjectInPool
{
   public int state;
   /// <summary>
   /// Owns its elements. reset disposes each BountyCopy back to the pool, and Deserialize appends
   /// the newly read ones.
   /// </summary>
   public List<BountyCopy> list = new List<BountyCopy>();
       public BountyCopyInfo():base()
       { 
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
        f_tmp=m_field_list[1];
       f_tmp.field_type=108;
       f_tmp.field_type_name="BountyCopy";
       // Old BountyCopy elements go back to the pool before the list is emptied. An empty list
       // skips the loop.
       if (this.list!=null && this.list.Count>0)
	   {
            for (int i = 0; i < this.list.Count; i++) 
			{
				this.list[i].Dispose();
			} 
			this.list.Clear();
		}
		// Binds the slot to list when it is null (first reset, or after Deserialize nulls it).
		// Otherwise it clears whatever list the slot holds.
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.list;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("BountyCopyInfo",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.state;
            // Rebinds slot 1 because a previous Deserialize left it null.
            m_field_list[1].object_value=this.list;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            // The scalar slot 0 is copied first. The list in slot 1 is moved below.
            f_tmp=m_field_list[0];
            this.state=f_tmp.int32_value;

            IList oject_tmp=null;
            f_tmp=m_field_list[1];                       
            // The slot is emptied before the copy, so after this method only list refers to the
            // read elements.
            oject_tmp=f_tmp.object_value as IList;
            f_tmp.object_value=null;
            if (oject_tmp!=null)
            { 
                for (int i = 0; i <oject_tmp.Count; i++) 
                {
                     // An element that is not a BountyCopy is appended as null.
                     this.list.Add(oject_tmp[i] as BountyCopy);
                }
                oject_tmp.Clear();
            }
        }
 #endregion 
    }   
    
                        //赏金任务
public class TaskBountyInfo : ProtoMessage,IDisposable,IObjectInPool
{
       public int code;

       /// <summary>
       /// Slot 1. It is an int here, while BountyCopy's money is a uint.
       /// </summary>
       public int silver;

       public int state;

       public TaskBountyInfo():base()
       { 
       // Three int slots in the order code, silver, state, matching the declaration order.
       m_field_size =3;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.code = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.silver = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskBountyInfo",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.code;
            m_field_list[1].int32_value=this.silver;
            m_field_list[2].int32_value=this.state;
            serialize_stream( stream);
        }

        /// <summary>
        /// Reset first, then fill, then copy slots 0 to 2 back, as in every class here.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.code=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.silver=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.state=f_tmp.int32_value;
        }
 #endregion 
    }
    
                //商会任务
public class TaskFactionInfo : ProtoMessage,IDisposable,IObjectInPool
{
       public int code;

       public int silver;

       public int state;

       public int curStep;

       public int cumStep;

       public int totalStep;

       /// <summary>
       /// Six int slots in the order code, silver, state, curStep, cumStep, totalStep. cumStep
       /// comes before totalStep here, the reverse of TaskContent, where totalStep is slot 8 and
       /// cumStep slot 9.
       /// </summary>
       public TaskFactionInfo():base()
       { 
       m_field_size =6;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.code = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.silver = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       f_tmp=m_field_list[3];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.curStep = 0;
       f_tmp=m_field_list[4];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.cumStep = 0;
       f_tmp=m_field_list[5];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.totalStep = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskFactionInfo",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.code;
            m_field_list[1].int32_value=this.silver;
            m_field_list[2].int32_value=this.state;
            m_field_list[3].int32_value=this.curStep;
            m_field_list[4].int32_value=this.cumStep;
            m_field_list[5].int32_value=this.totalStep;
            serialize_stream( stream);
        }

        /// <summary>
        /// Each field is read back from the same index Serialize wrote it to. Keeping the two lists
        /// of indexes equal is what makes a round trip return the same values.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.code=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.silver=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.state=f_tmp.int32_value;
            f_tmp=m_field_list[3];
            this.curStep=f_tmp.int32_value;
            f_tmp=m_field_list[4];
            this.cumStep=f_tmp.int32_value;
            f_tmp=m_field_list[5];
            this.totalStep=f_tmp.int32_value;
        }
 #endregion 
    }
    
/// <summary>
/// The same six int slots in the same order as TaskFactionInfo. The two classes differ only in the
/// pool key passed to recycle_instance.
/// </summary>
public class TaskCoupleInfo : ProtoMessage,IDisposable,IObjectInPool
{
       public int code;

       public int silver;

       public int state;

       public int curStep;

       public int cumStep;

       public int totalStep;

       public TaskCoupleInfo():base()
       { 
       // Six slots, indexes 0 to 5.
       m_field_size =6;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.code = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.silver = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       f_tmp=m_field_list[3];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.curStep = 0;
       f_tmp=m_field_list[4];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.cumStep = 0;
       f_tmp=m_field_list[5];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.totalStep = 0;
       }

        public void Dispose()
        {
            // Uses its own key, so TaskCoupleInfo and TaskFactionInfo instances are pooled apart
            // even though their fields match.
            ProtoFactory.Instance().recycle_instance("TaskCoupleInfo",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.code;
            m_field_list[1].int32_value=this.silver;
            m_field_list[2].int32_value=this.state;
            m_field_list[3].int32_value=this.curStep;
            m_field_list[4].int32_value=this.cumStep;
            m_field_list[5].int32_value=this.totalStep;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.code=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.silver=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.state=f_tmp.int32_value;
            f_tmp=m_field_list[3];
            this.curStep=f_tmp.int32_value;
            f_tmp=m_field_list[4];
            this.cumStep=f_tmp.int32_value;
            f_tmp=m_field_list[5];
            this.totalStep=f_tmp.int32_value;
        }
 #endregion 
    }
    
                    //物品列表
public class TaskItem : ProtoMessage,IDisposable,IObjectInPool
{
       /// <summary>
       /// A double copied through double_value in slot 0 with type code 6. Whole-number ids stay
       /// exact only up to 2^53, which is 9007199254740992.
       /// </summary>
       public double itemId;

       /// <summary>
       /// Slot 1, an int32.
       /// </summary>
       public int count;

       public TaskItem():base()
       { 
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=6;
       // Both the slot and the field start at 0, so an unread id reads as 0.
       f_tmp.double_value=0;
        this.itemId = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.count = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskItem",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].double_value=this.itemId;
            m_field_list[1].int32_value=this.count;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.itemId=f_tmp.double_value;
            f_tmp=m_field_list[1];
            this.count=f_tmp.int32_value;
        }
 #endregion 
    }
    
/// <summary>
/// code is slot 0, and the list of TaskItem entries is slot 1. Its elements are pooled and disposed
/// on reset, like BountyCopyInfo's.
/// </summary>
public class TaskItemList : ProtoMessage,IDisposable,IObjectInPool
{
       public int code;
                        //id数量成对
       public List<TaskItem> itemList = new List<TaskItem>();
       public TaskItemList():base()
       { 
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.code = 0;
        f_tmp=m_field_list[1];
       f_tmp.field_type=108;
       f_tmp.field_type_name="TaskItem";
       // Returns each TaskItem to the pool before clearing the list, so old entries are not kept
       // alive by this list.
       if (this.itemList!=null && this.itemList.Count>0)
	   {
            for (int i = 0; i < this.itemList.Count; i++) 
			{
				this.itemList[i].Dispose();
			} 
			this.itemList.Clear();
		}
		// Binds the slot to itemList when it is null. Otherwise it clears the list the slot
		// already refers to.
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.itemList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TaskItemList",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.code;
            // The slot must point at the live itemList when serialize_stream runs, because a prior
            // Deserialize leaves it null.
            m_field_list[1].object_value=this.itemList;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.code=f_tmp.int32_value;

            IList oject_tmp=null;
            f_tmp=m_field_list[1];                       
            // Moves the read TaskItem references into itemList and empties the slot's list, so
            // itemList alone holds them.
            oject_tmp=f_tmp.object_value as IList;
            f_tmp.object_value=null;
            if (oject_tmp!=null)
            { 
                for (int i = 0; i <oject_tmp.Count; i++) 
                {
                     this.itemList.Add(oject_tmp[i] as TaskItem);
                }
                oject_tmp.Clear();
            }
        }
 #endregion 
    }
    
                        //境界
public class Jingjie : ProtoMessage,IDisposable,IObjectInPool
{
       /// <summary>
       /// Slot 0, with state in slot 1.
       /// </summary>
       public int jingjieId;

       public int state;

       public Jingjie():base()
       { 
       // Two int slots, indexes 0 and 1.
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.jingjieId = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("Jingjie",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.jingjieId;
            m_field_list[1].int32_value=this.state;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs before unserialize_stream so that both ints start from 0.
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.jingjieId=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.state=f_tmp.int32_value;
        }
 #endregion 
    }
    
/// <summary>
/// Six slots of three kinds. Ints are in slots 0, 1, 2 and 5, the double score in slot 3 and the
/// string gradeName in slot 4.
/// </summary>
public class Baize : ProtoMessage,IDisposable,IObjectInPool
{
       public int seasonId;

       public int state;

       public int baizeLevel;

       /// <summary>
       /// A double copied through double_value with type code 6, the same pairing as
       /// TaskItem.itemId.
       /// </summary>
       public double score;

       /// <summary>
       /// An empty string after construction and after reset.
       /// </summary>
       public string gradeName ="";

       /// <summary>
       /// An int flag in slot 5, the last slot, even though it follows the string.
       /// </summary>
       public int isWear;

       public Baize():base()
       { 
       m_field_size =6;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.seasonId = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.baizeLevel = 0;
       f_tmp=m_field_list[3];
       f_tmp.field_type=6;
       f_tmp.double_value=0;
        this.score = 0;
       f_tmp=m_field_list[4];
       f_tmp.field_type=7;
       f_tmp.string_value="";
        this.gradeName = "";
       f_tmp=m_field_list[5];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.isWear = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("Baize",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.seasonId;
            m_field_list[1].int32_value=this.state;
            m_field_list[2].int32_value=this.baizeLevel;
            m_field_list[3].double_value=this.score;
            m_field_list[4].string_value=this.gradeName;
            m_field_list[5].int32_value=this.isWear;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.seasonId=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.state=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.baizeLevel=f_tmp.int32_value;
            f_tmp=m_field_list[3];
            this.score=f_tmp.double_value;
            f_tmp=m_field_list[4];
            this.gradeName=f_tmp.string_value;
            f_tmp=m_field_list[5];
            this.isWear=f_tmp.int32_value;
        }
 #endregion 
    }
    
/// <summary>
/// Four int slots in the order state, level, robValue, guardValue. JingjieList holds one instance
/// of this class as a nested message.
/// </summary>
public class YinZhao : ProtoMessage,IDisposable,IObjectInPool
{
       public int state;

       public int level;

       public int robValue;

       public int guardValue;

       public YinZhao():base()
       { 
       // Four slots, indexes 0 to 3.
       m_field_size =4;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.level = 0;
       f_tmp=m_field_list[2];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.robValue = 0;
       f_tmp=m_field_list[3];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.guardValue = 0;
       }

        public void Dispose()
        {
            // Its key matches the name JingjieList passes to create_instance, so these instances
            // come from and return to the same pool.
            ProtoFactory.Instance().recycle_instance("YinZhao",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.state;
            m_field_list[1].int32_value=this.level;
            m_field_list[2].int32_value=this.robValue;
            m_field_list[3].int32_value=this.guardValue;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.state=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.level=f_tmp.int32_value;
            f_tmp=m_field_list[2];
            this.robValue=f_tmp.int32_value;
            f_tmp=m_field_list[3];
            this.guardValue=f_tmp.int32_value;
        }
 #endregion 
    }
    
/// <summary>
/// Combines two message lists in slots 0 and 1 with one nested YinZhao in slot 2. The lists follow
/// TaskList's dispose, clear and rebind steps. The nested object is reset in place by reset but
/// replaced on Deserialize.
/// </summary>
public class JingjieList : ProtoMessage,IDisposable,IObjectInPool
{
       public List<Jingjie> jingjieList = new List<Jingjie>();
       public List<Baize> baizeList = new List<Baize>();
       /// <summary>
       /// Taken from the factory by the field initializer, before the constructor body runs. reset
       /// then resets it, or creates another one if it is null.
       /// </summary>
       public YinZhao yzInfo =ProtoFactory.Instance().create_instance("YinZhao") as YinZhao;
       public JingjieList():base()
       { 
       m_field_size =3;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=108;
       f_tmp.field_type_name="Jingjie";
       // Old Jingjie elements go back to the pool before the list is cleared.
       if (this.jingjieList!=null && this.jingjieList.Count>0)
	   {
            for (int i = 0; i < this.jingjieList.Count; i++) 
			{
				this.jingjieList[i].Dispose();
			} 
			this.jingjieList.Clear();
		}
		// Binds slot 0 to jingjieList on the first reset and after Deserialize. Otherwise it
		// clears the list the slot holds.
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.jingjieList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       f_tmp=m_field_list[1];
       f_tmp.field_type=108;
       f_tmp.field_type_name="Baize";
       // Same steps for the Baize elements in slot 1.
       if (this.baizeList!=null && this.baizeList.Count>0)
	   {
            for (int i = 0; i < this.baizeList.Count; i++) 
			{
				this.baizeList[i].Dispose();
			} 
			this.baizeList.Clear();
		}
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.baizeList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       f_tmp=m_field_list[2];
       // Type code 8 with the class name "YinZhao" marks a slot holding one nested message rather
       // than a list.
       f_tmp.field_type=8;
       f_tmp.field_type_name="YinZhao";
       // A present yzInfo is cleared in place. A null one, which follows a Deserialize whose slot
       // held no YinZhao, is replaced by a new instance from the factory.
       if (this.yzInfo!=null)
       {
          this.yzInfo.reset();
       }
       else
       {
          this.yzInfo = ProtoFactory.Instance().create_instance("YinZhao") as YinZhao;
       }
            // This slot is rebound every time, unlike the list slots, which are bound only when
            // null. It always refers to the current yzInfo after reset.
            f_tmp.object_value = this.yzInfo;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("JingjieList",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value=this.jingjieList;
            m_field_list[1].object_value=this.baizeList;
            // All three slots are rebound because Deserialize leaves each of them null.
            m_field_list[2].object_value=this.yzInfo;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            IList oject_tmp=null;
            // The two list slots are moved into jingjieList and baizeList one after the other,
            // each slot being nulled and its list cleared.
            f_tmp=m_field_list[0];                       
            oject_tmp=f_tmp.object_value as IList;
            f_tmp.object_value=null;
            if (oject_tmp!=null)
            { 
                for (int i = 0; i <oject_tmp.Count; i++) 
                {
                     // An element that is not a Jingjie is appended as null.
                     this.jingjieList.Add(oject_tmp[i] as Jingjie);
                }
                oject_tmp.Clear();
            }
            f_tmp=m_field_list[1];                       
            oject_tmp=f_tmp.object_value as IList;
            f_tmp.object_value=null;
            if (oject_tmp!=null)
            { 
                for (int i = 0; i <oject_tmp.Count; i++) 
                {
                     // An element that is not a Baize is appended as null.
                     this.baizeList.Add(oject_tmp[i] as Baize);
                }
                oject_tmp.Clear();
            }

            f_tmp=m_field_list[2];
			// The old yzInfo goes back to the pool before yzInfo is set to whatever slot 2 holds.
			// If the slot is null or holds something other than a YinZhao, yzInfo becomes null
			// until the next reset creates one.
			if (this.yzInfo!=null)
			{
				this.yzInfo.Dispose();
			}
            this.yzInfo=f_tmp.object_value as YinZhao;
            // Nulling the slot leaves yzInfo as the only holder of the new object.
            f_tmp.object_value=null;
        }
 #endregion 
    }
    
public class BaizeWear : ProtoMessage,IDisposable,IObjectInPool
{
       public int opt;

       public int seasonId;

       public BaizeWear():base()
       { 
       // Two int slots, opt in slot 0 and seasonId in slot 1.
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.opt = 0;
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.seasonId = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("BaizeWear",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value=this.opt;
            m_field_list[1].int32_value=this.seasonId;
            serialize_stream( stream);
        }

        /// <summary>
        /// Copies slots 0 and 1 back after the reader fills them. Both default to 0 if left unset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.opt=f_tmp.int32_value;
            f_tmp=m_field_list[1];
            this.seasonId=f_tmp.int32_value;
        }
 #endregion 
    }
    
/// <summary>
/// Holds two plain lists, strings in slot 0 and ints in slot 1. Nothing is disposed, because the
/// elements are not pooled messages.
/// </summary>
public class ActionOpenList : ProtoMessage,IDisposable,IObjectInPool
{
       public List<string> actionList = new List<string>();
       /// <summary>
       /// Paired with type code 101 in slot 1, while the string list uses 107.
       /// </summary>
       public List<int> sceneList = new List<int>();
       public ActionOpenList():base()
       { 
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=107;
	   // Cleared without any dispose loop, because strings need no return to the pool.
	   this.actionList.Clear();
	 		
		// Binds the slot when it is null. Otherwise it clears the list the slot refers to.
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.actionList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       f_tmp=m_field_list[1];
       f_tmp.field_type=101;
	   // Same clear and bind steps for the int list.
	   this.sceneList.Clear();
	 		
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.sceneList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("ActionOpenList",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            // Both slots are rebound because Deserialize nulls them.
            m_field_list[0].object_value=this.actionList;
            m_field_list[1].object_value=this.sceneList;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;


            f_tmp=m_field_list[0];
            // Unlike the message lists, the slot's list is adopted as actionList itself instead of
            // being copied into the old one. A caller holding the previous actionList does not see
            // the new values. Nulling the slot lets the next reset bind it to this new list.
            this.actionList=f_tmp.object_value as List<string>;
            f_tmp.object_value=null;
            f_tmp=m_field_list[1];
            // sceneList is adopted the same way, replacing the list object the instance had
            // before.
            this.sceneList=f_tmp.object_value as List<int>;
            f_tmp.object_value=null;
        }
 #endregion 
    }
    
/// <summary>
/// One string list in slot 0, handled like ActionOpenList's actionList.
/// </summary>
public class ActionCloseList : ProtoMessage,IDisposable,IObjectInPool
{
       public List<string> actionList = new List<string>();
       public ActionCloseList():base()
       { 
       m_field_size =1;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=107;
	   // Cleared with no dispose, because the elements are strings.
	   this.actionList.Clear();
	 		
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.actionList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("ActionCloseList",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            // Rebinds the slot to the current actionList, which Deserialize may have replaced.
            m_field_list[0].object_value=this.actionList;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;


            f_tmp=m_field_list[0];
            // The slot's list becomes actionList, and the slot is nulled so the next reset rebinds
            // to it.
            this.actionList=f_tmp.object_value as List<string>;
            f_tmp.object_value=null;
        }
 #endregion 
    }
    
                    //action状态
public class ActionState : ProtoMessage,IDisposable,IObjectInPool
{
       public int state;

       /// <summary>
       /// Slot 0, with state in slot 1, the reverse of the declaration order.
       /// </summary>
       public string name ="";

       public ActionState():base()
       { 
       // Two slots, indexes 0 and 1.
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=7;
       f_tmp.string_value="";
        this.name = "";
       f_tmp=m_field_list[1];
       f_tmp.field_type=1;
       f_tmp.int32_value=0;
        this.state = 0;
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("ActionState",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            // The string goes into slot 0 and the int into slot 1, the same indexes Deserialize
            // reads.
            m_field_list[0].string_value=this.name;
            m_field_list[1].int32_value=this.state;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            f_tmp=m_field_list[0];
            this.name=f_tmp.string_value;
            f_tmp=m_field_list[1];
            this.state=f_tmp.int32_value;
        }
 #endregion 
    }
    
                    //action列表
public class ActionList : ProtoMessage,IDisposable,IObjectInPool
{
       /// <summary>
       /// Slot 0 holds pooled ActionState messages that are disposed on reset and copied in on
       /// Deserialize, like TaskList's elements.
       /// </summary>
       public List<ActionState> actionList = new List<ActionState>();
       /// <summary>
       /// Slot 1 holds ints that are adopted directly on Deserialize, like ActionOpenList's
       /// sceneList.
       /// </summary>
       public List<int> sceneList = new List<int>();
       public ActionList():base()
       { 
       m_field_size =2;
       init_fields ();
       reset();
       }

       public void reset()
       {
       ProtoField f_tmp;
       f_tmp=m_field_list[0];
       f_tmp.field_type=108;
       f_tmp.field_type_name="ActionState";
       // Each ActionState goes back to the pool before the list is cleared.
       if (this.actionList!=null && this.actionList.Count>0)
	   {
            for (int i = 0; i < this.actionList.Count; i++) 
			{
				this.actionList[i].Dispose();
			} 
			this.actionList.Clear();
		}
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.actionList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       f_tmp=m_field_list[1];
       f_tmp.field_type=101;
	   // Cleared with no dispose, because the elements are ints.
	   this.sceneList.Clear();
	 		
		if (f_tmp.object_value==null)
		{
			f_tmp.object_value=this.sceneList;
		}
		else
		{
			((IList)f_tmp.object_value).Clear();
		}
       }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("ActionList",this);
        }

  #region ProtoMessage_override

        public override void Serialize(ProtoWriterStream stream)
        {
            // Both slots are pointed at the current lists, since Deserialize nulls them and may
            // replace sceneList.
            m_field_list[0].object_value=this.actionList;
            m_field_list[1].object_value=this.sceneList;
            serialize_stream( stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream( stream);
            ProtoField f_tmp=null;

            IList oject_tmp=null;
            f_tmp=m_field_list[0];                       
            // The ActionState list is moved element by element into the existing actionList, and
            // the slot's list is then cleared.
            oject_tmp=f_tmp.object_value as IList;
            f_tmp.object_value=null;
            if (oject_tmp!=null)
            { 
                for (int i = 0; i <oject_tmp.Count; i++) 
                {
                     // An element that is not an ActionState is appended as null.
                     this.actionList.Add(oject_tmp[i] as ActionState);
                }
                oject_tmp.Clear();
            }

            f_tmp=m_field_list[1];
            // sceneList is replaced by the slot's own list, while actionList above keeps its list
            // object and only gains elements. A caller holding the old sceneList does not see the
            // new values.
            this.sceneList=f_tmp.object_value as List<int>;
            f_tmp.object_value=null;
        }
 #endregion 
    }
    
}
