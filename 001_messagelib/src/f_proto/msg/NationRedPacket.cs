/*
 * Declares four pooled messages for red-packet data. NationRedPacket and NationRedPacketNote carry
 * scalars, NationRedPacketRicher nests a BaseInfo and a HumanShow message, and NationRedPacketOpen
 * holds two ints. Each follows the same cycle: the constructor sizes and resets the slot list,
 * Serialize copies fields into slots before serialize_stream, and Deserialize resets, runs
 * unserialize_stream and reads the slots back. Dispose recycles the instance through ProtoFactory
 * instead of freeing anything.
 */
namespace msg
{
	/// <summary>
	/// Five int slots mapped in declaration order, so slot i carries the i-th field in reset,
	/// Serialize and Deserialize alike.
	/// </summary>
	public class NationRedPacket : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int totalCount;
		public int remainTimes;
		public int curMaxEarn;
		public int nextLevel;
		public int nextMaxEarn;
		
		public NationRedPacket()
		{
			m_field_size = 5;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.totalCount = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.remainTimes = 0;
			
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.curMaxEarn = 0;
			
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.nextLevel = 0;
			
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.nextMaxEarn = 0;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<NationRedPacket>("NationRedPacket", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.totalCount;
			m_field_list[1].int32_value = this.remainTimes;
			m_field_list[2].int32_value = this.curMaxEarn;
			m_field_list[3].int32_value = this.nextLevel;
			m_field_list[4].int32_value = this.nextMaxEarn;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.totalCount = field.int32_value;
			field = m_field_list[1];
			this.remainTimes = field.int32_value;
			field = m_field_list[2];
			this.curMaxEarn = field.int32_value;
			field = m_field_list[3];
			this.nextLevel = field.int32_value;
			field = m_field_list[4];
			this.nextMaxEarn = field.int32_value;
		}
	}
	
	public class NationRedPacketNote : ProtoMessage, System.IDisposable, IObjectInPool
	{
		/// <summary>
		/// Slot order differs from field order here: name uses slot 0 and opt uses slot 1, and
		/// reset, Serialize and Deserialize all agree on this. Any change to the mapping has to be
		/// made in all three together.
		/// </summary>
		public int opt;
		public string name = "";
		public int pay;
		public int count;
		public double time;
		
		public NationRedPacketNote()
		{
			m_field_size = 5;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			// Slot 0 is the string slot, so it uses string_value and starts as the empty string;
			// time in slot 4 uses double_value.
			field.field_type = 7;
			field.string_value = "";
			this.name = "";
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.opt = 0;
			
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.pay = 0;
			
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.count = 0;
			
			field = m_field_list[4];
			field.field_type = 6;
			field.double_value = 0;
			this.time = 0;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<NationRedPacketNote>("NationRedPacketNote", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].string_value = this.name;
			m_field_list[1].int32_value = this.opt;
			m_field_list[2].int32_value = this.pay;
			m_field_list[3].int32_value = this.count;
			m_field_list[4].double_value = this.time;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.name = field.string_value;
			field = m_field_list[1];
			this.opt = field.int32_value;
			field = m_field_list[2];
			this.pay = field.int32_value;
			field = m_field_list[3];
			this.count = field.int32_value;
			field = m_field_list[4];
			this.time = field.double_value;
		}
	}
	
	/// <summary>
	/// Combines a result code with nested BaseInfo and HumanShow messages, which are obtained from
	/// ProtoFactory when the object is created.
	/// </summary>
	public class NationRedPacketRicher : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public BaseInfo baseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
		public HumanShow humanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
		
		public NationRedPacketRicher()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.code = 0;
			
			field = m_field_list[1];
			field.field_type = 8;
			field.field_type_name = "BaseInfo";
			// A nested message left null by an earlier Deserialize is created again here. After
			// reset, both nested fields are non-null and the slots point at them.
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
			}
			field.object_value = baseInfo;
			
			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "HumanShow";
			if(humanShow != null)
			{
				humanShow.reset();
			}
			else
			{
				humanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
			}
			field.object_value = humanShow;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<NationRedPacketRicher>("NationRedPacketRicher", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.code;
			m_field_list[1].object_value = this.baseInfo;
			m_field_list[2].object_value = this.humanShow;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first also resets both nested messages just before they are recycled and
			// replaced below.
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.code = field.int32_value;
			
			field = m_field_list[1];
			// The reset nested instance is recycled and replaced by the one unserialize_stream
			// left in the slot. The slot is then nulled so this message holds the only reference,
			// and the field becomes null if the slot did not hold a BaseInfo.
			if(this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			this.baseInfo = field.object_value as BaseInfo;
			field.object_value = null;
			
			field = m_field_list[2];
			if(this.humanShow != null)
			{
				this.humanShow.Dispose();
			}
			this.humanShow = field.object_value as HumanShow;
			field.object_value = null;
		}
	}
	
	
	/// <summary>
	/// Smallest message here: code in slot 0 and count in slot 1, both reset to zero.
	/// </summary>
	public class NationRedPacketOpen : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public int count;
		
		public NationRedPacketOpen()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.code = 0;
			
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.count = 0;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<NationRedPacketOpen>("NationRedPacketOpen", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.code;
			m_field_list[1].int32_value = this.count;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first means a slot that unserialize_stream does not set leaves its field
			// at zero.
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			field = m_field_list[0];
			this.code = field.int32_value;
			field = m_field_list[1];
			this.count = field.int32_value;
		}
	}
}
