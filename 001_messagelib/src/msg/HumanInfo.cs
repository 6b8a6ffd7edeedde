/*
 * Describes a character as a fourteen-slot message mixing signed integers, doubles and strings
 * with two nested pooled messages: a BagMsg in slot 7 and a MarryRing in slot 13. Serialize points
 * those two slots at the current child objects and encodes everything. Deserialize resets,
 * decodes, copies the scalars back, and swaps each child for the decoded object. Both children are
 * taken from the factory when the instance is built. reset clears them in place rather than
 * replacing them.
 */
using System;using System.Collections.Generic;
namespace msg
{
	public class HumanInfo:ProtoMessage, IDisposable, IObjectInPool
	{
		public int code;//code
		public double objId;//objId
		public int lvl;//lvl
		public string name="";//name
		public int title;//title
		public string faction="";//faction
		public double ce;//ce
		/// <summary>
		/// Taken from the factory at construction; reset reuses this object and takes a new one
		/// only when the field is null.
		/// </summary>
		public BagMsg bag = ProtoFactory.Instance().create_instance("BagMsg") as BagMsg;//bag
		public int occ;//occ
		public int coatId;//coatId
		public int weaponId;//weaponId
		public int armId;//armId
		public int hide;//hide
		public MarryRing ringInfo = ProtoFactory.Instance().create_instance("MarryRing") as MarryRing;//ringInfo
		public HumanInfo()
		{
			// Fourteen slots, indexes 0 to 13, with the nested bag at 7 and ringInfo at 13 among
			// the scalar slots.
			m_field_size = 14;
			init_fields();
			reset();
		}
		public void reset()
		{
			ProtoField field=m_field_list[0];
			field.field_type = 1;
			field.int32_value=0;
			this.code=0;
			field=m_field_list[1];
			field.field_type = 6;
			field.double_value=0;
			this.objId=0;
			field=m_field_list[2];
			field.field_type = 1;
			field.int32_value=0;
			this.lvl=0;
			field=m_field_list[3];
			field.field_type = 7;
			field.string_value="";
			this.name="";
			field=m_field_list[4];
			field.field_type = 1;
			field.int32_value=0;
			this.title=0;
			field=m_field_list[5];
			field.field_type = 7;
			field.string_value="";
			this.faction="";
			field=m_field_list[6];
			field.field_type = 6;
			field.double_value=0;
			this.ce=0;
			field=m_field_list[7];
			field.field_type = 8;
			// Nested slots also record field_type_name, the same string this class passes to
			// create_instance for that child.
			field.field_type_name="BagMsg";
			// A null bag, which Deserialize leaves when slot 7 held no BagMsg, is replaced from
			// the factory here. Otherwise the existing bag is cleared in place and put back into
			// the slot.
			if(this.bag!=null)
			{
			   this.bag.reset();
			}
			else
			{
                this.bag= ProtoFactory.Instance().create_instance("BagMsg") as BagMsg;
			}
			field.object_value=this.bag;
			field=m_field_list[8];
			field.field_type = 1;
			field.int32_value=0;
			this.occ=0;
			field=m_field_list[9];
			field.field_type = 1;
			field.int32_value=0;
			this.coatId=0;
			field=m_field_list[10];
			field.field_type = 1;
			field.int32_value=0;
			this.weaponId=0;
			field=m_field_list[11];
			field.field_type = 1;
			field.int32_value=0;
			this.armId=0;
			field=m_field_list[12];
			field.field_type = 1;
			field.int32_value=0;
			this.hide=0;
			field=m_field_list[13];
			field.field_type = 8;
			field.field_type_name="MarryRing";
			if(this.ringInfo!=null)
			{
			   this.ringInfo.reset();
			}
			else
			{
                this.ringInfo= ProtoFactory.Instance().create_instance("MarryRing") as MarryRing;
			}
			field.object_value=this.ringInfo;
		}
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<HumanInfo>("HumanInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)
		{
		   m_field_list[0].int32_value=code;
		   m_field_list[1].double_value=objId;
		   m_field_list[2].int32_value=lvl;
		   m_field_list[3].string_value=name;
		   m_field_list[4].int32_value=title;
		   m_field_list[5].string_value=faction;
		   m_field_list[6].double_value=ce;
		   m_field_list[7].object_value=bag;
		   m_field_list[8].int32_value=occ;
		   m_field_list[9].int32_value=coatId;
		   m_field_list[10].int32_value=weaponId;
		   m_field_list[11].int32_value=armId;
		   m_field_list[12].int32_value=hide;
		   m_field_list[13].object_value=ringInfo;
		   serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field=null;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			objId = field.double_value;
			field = m_field_list[2];
			lvl = field.int32_value;
			field = m_field_list[3];
			name = field.string_value;
			field = m_field_list[4];
			title = field.int32_value;
			field = m_field_list[5];
			faction = field.string_value;
			field = m_field_list[6];
			ce = field.double_value;
			field = m_field_list[7];
			// The current bag goes back to the pool before the decoded object takes its place. The
			// slot is then set to null so it no longer refers to the adopted bag.
			if(this.bag!=null)
			{
			   this.bag.Dispose();
			}
			this.bag = field.object_value as BagMsg;
			field.object_value=null;
			field = m_field_list[8];
			occ = field.int32_value;
			field = m_field_list[9];
			coatId = field.int32_value;
			field = m_field_list[10];
			weaponId = field.int32_value;
			field = m_field_list[11];
			armId = field.int32_value;
			field = m_field_list[12];
			hide = field.int32_value;
			field = m_field_list[13];
			// Same hand-over as the bag: release the current ring, adopt slot 13's object, then
			// detach the slot.
			if(this.ringInfo!=null)
			{
			   this.ringInfo.Dispose();
			}
			this.ringInfo = field.object_value as MarryRing;
			field.object_value=null;
		}
	}
}
