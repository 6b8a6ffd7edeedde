/*
 * Holds five balances, all as doubles, in a five-slot message: copper, diamond, bind_diamond,
 * score and honorPoint in slots 0 to 4. Serialize copies them into the slots and encodes.
 * Deserialize zeroes them, decodes, and reads each slot back into the matching field.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class Money:ProtoMessage, IDisposable, IObjectInPool
	{
		public double copper;//copper
		public double diamond;//diamond
		public double bind_diamond;//bind_diamond
		public double score;//score
		public double honorPoint;//honorPoint
		public Money()
		{
			// There is one slot per balance. Each field's index is fixed by the order used in
			// reset, Serialize and Deserialize, which must stay in step.
			m_field_size = 5;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 6;
			field.double_value=0;
			this.copper=0;
			field=m_field_list[1];
			field.field_type = 6;
			field.double_value=0;
			this.diamond=0;
			field=m_field_list[2];
			field.field_type = 6;
			field.double_value=0;
			this.bind_diamond=0;
			field=m_field_list[3];
			field.field_type = 6;
			field.double_value=0;
			this.score=0;
			field=m_field_list[4];
			field.field_type = 6;
			field.double_value=0;
			this.honorPoint=0;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<Money>("Money",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].double_value=copper;
		   m_field_list[1].double_value=diamond;
		   m_field_list[2].double_value=bind_diamond;
		   m_field_list[3].double_value=score;
		   m_field_list[4].double_value=honorPoint;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			// Resetting first puts every balance at 0 before the decoded slot values are copied
			// back.
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			copper = field.double_value;
			field = m_field_list[1];
			diamond = field.double_value;
			field = m_field_list[2];
			bind_diamond = field.double_value;
			field = m_field_list[3];
			score = field.double_value;
			field = m_field_list[4];
			honorPoint = field.double_value;
		}
	}
}
