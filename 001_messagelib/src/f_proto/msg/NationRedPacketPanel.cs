/*
 * Defines the panel message that bundles a NationRedPacket summary, a list of NationRedPacketNote
 * entries, a NationRedPacketRicher and an opt value. Nested messages are reset in place, or
 * recreated when null, and the note list is recycled element by element on reset. Deserialize
 * takes over the nested objects and copies the notes out of the slot's temporary list.
 */
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	public class NationRedPacketPanel : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int opt;
		public NationRedPacket info = ProtoFactory.Instance().create_instance("NationRedPacket") as NationRedPacket;
		public List<NationRedPacketNote> noteList = new List<NationRedPacketNote>();
		public NationRedPacketRicher rich = ProtoFactory.Instance().create_instance("NationRedPacketRicher") as NationRedPacketRicher;
		
		public NationRedPacketPanel()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}
		
		public void reset()
		{
			ProtoField field = null;
			
			field = m_field_list[0];
			field.field_type = 8;
			field.field_type_name = "NationRedPacket";
			if(info != null)
			{
				info.reset();
			}
			else
			{
				info = ProtoFactory.Instance().create_instance("NationRedPacket") as NationRedPacket;
			}
			field.object_value = info;
			
			field = m_field_list[1];
			field.field_type = 108;
			field.field_type_name = "NationRedPacketNote";
			// Notes are pooled messages owned by this panel, so each one is recycled before the
			// list is cleared.
			for(int i = 0; noteList != null && i < noteList.Count; ++i)
			{
				noteList[i].Dispose();
			}
			if(noteList != null)
			{
				noteList.Clear();
			}
			if(field.object_value == null)
			{
				field.object_value = noteList;
			}
			else
			{
				(field.object_value as IList).Clear();
			}
			
			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "NationRedPacketRicher";
			if(rich != null)
			{
				rich.reset();
			}
			else
			{
				rich = ProtoFactory.Instance().create_instance("NationRedPacketRicher") as NationRedPacketRicher;
			}
			field.object_value = rich;
			
			// opt is declared first but occupies slot 3; the slot index, shared by reset,
			// Serialize and Deserialize, decides the mapping.
			field = m_field_list[3];
			field.field_type = 1;
			field.int32_value = 0;
			this.opt = 0;
		}
		
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<NationRedPacketPanel>("NationRedPacketPanel", this);
		}
		
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.info;
			m_field_list[1].object_value = this.noteList;
			m_field_list[2].object_value = this.rich;
			m_field_list[3].int32_value = this.opt;
			serialize_stream(stream);
		}
		
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			
			ProtoField field = null;
			IList list = null;
			field = m_field_list[0];
			// The reset info instance is recycled and swapped for the one left in the slot, and
			// the slot is then cleared; rich is handled the same way below.
			if(this.info != null)
			{
				this.info.Dispose();
			}
			this.info = field.object_value as NationRedPacket;
			field.object_value = null;
			
			field = m_field_list[1];
			list = field.object_value as IList;
			field.object_value = null;
			// Example: three notes in the slot are appended to the emptied noteList and the
			// temporary list is cleared. The slot stays null until reset reattaches noteList.
			if(list != null)
			{
				for(int i = 0; i < list.Count; ++i)
				{
					this.noteList.Add(list[i] as NationRedPacketNote);
				}
				list.Clear();
			}
			
			field = m_field_list[2];
			if(this.rich != null)
			{
				this.rich.Dispose();
			}
			this.rich = field.object_value as NationRedPacketRicher;
			field.object_value = null;
			
			field = m_field_list[3];
			this.opt = field.int32_value;
		}
	}
}
