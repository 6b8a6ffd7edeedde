/*
 * Defines pooled message classes that mirror their public members into an indexed ProtoField list
 * inherited from ProtoMessage. Every class follows the same cycle: the constructor sets
 * m_field_size, calls init_fields and then reset, which stamps each slot's field_type and zeroes
 * both slot and member. Serialize copies members into slots by index and then calls
 * serialize_stream. Deserialize calls reset, then unserialize_stream, then copies the slots back
 * into the members, moving list and nested-object values out of their slots and setting those
 * slots to null. Dispose returns the instance to ProtoFactory's pool by type name, and
 * HumanLoginInfo and SkillInfo hold nested messages drawn from and returned to that same pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace msg
{
	/// <summary>
	/// Flat message of 42 scalar and string slots. Slot i in m_field_list belongs to the i-th
	/// member in declaration order, and reset, Serialize and Deserialize must all use the same
	/// index for a member.
	/// </summary>
	public class HumanShow : ProtoMessage, System.IDisposable, IObjectInPool
	{
		/// <summary>
		/// Whole numbers held in double members such as objId and fereId are exact only up to 2^53
		/// (9,007,199,254,740,992); larger values are rounded.
		/// </summary>
		public double objId;
		public double weaponMain;
		public double weaponExtend;
		public double cloth;
		public int mount;
		public int pet;
		public double wing;
		public int title;
		/// <summary>
		/// String members start as "" and reset restores "" rather than null, so a string slot only
		/// receives null if a caller assigns null to the member.
		/// </summary>
		public System.String faction = "";
		public int designation;
		public bool changeShape;
		public bool offline;
		public int redName;
		public System.String factionId = "";
		public int coatId;
		public int weaponId;
		public int armId;
		public int hide;
		public double shouhu;
		public bool mountFashion;
		public int occ;
		public double footprint;
		public System.String name = "";
		public int pkArenaRank;
		public System.String companionName = "";
		public int sitState;
		public int companionOcc;
		public int intimacy;
		public System.String platform = "";
		public System.String serverName = "";
		public int factionPos;
		public System.String teamId = "";
		public int psId;
		public int occStep;
		public int qiBing;
		public int girlGod;
		public int petRide;
		public int gangGas;
		public int jingjie;
		public int vip;
		public int marry;
		public double fereId;

		public HumanShow()
		{
			// Set before init_fields runs; reset and the copy methods touch indices 0 to 41, so
			// this count of 42 has to cover them and must grow with any new member.
			m_field_size = 42;
			init_fields();
			// reset indexes m_field_list, so it can only run once init_fields has run.
			reset();
		}

		/// <summary>
		/// Returns the object to its empty state for both members and slots and stamps each slot's
		/// field_type. Deserialize calls this first, so any slot that unserialize_stream leaves
		/// untouched reads back as 0, false or "" rather than a stale value.
		/// </summary>
		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			// Throughout the file, type 6 is paired with double_value, type 1 with int32_value and
			// type 7 with string_value; a slot's type has to match the value property that
			// Serialize fills for that index.
			field.field_type = 6;
			field.double_value = 0;
			this.objId = 0;
			field = m_field_list[1];
			field.field_type = 6;
			field.double_value = 0;
			this.weaponMain = 0;
			field = m_field_list[2];
			field.field_type = 6;
			field.double_value = 0;
			this.weaponExtend = 0;
			field = m_field_list[3];
			field.field_type = 6;
			field.double_value = 0;
			this.cloth = 0;
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.mount = 0;
			field = m_field_list[5];
			field.field_type = 1;
			field.int32_value = 0;
			this.pet = 0;
			field = m_field_list[6];
			field.field_type = 6;
			field.double_value = 0;
			this.wing = 0;
			field = m_field_list[7];
			field.field_type = 1;
			field.int32_value = 0;
			this.title = 0;
			field = m_field_list[8];
			field.field_type = 7;
			field.string_value = "";
			this.faction = "";
			field = m_field_list[9];
			field.field_type = 1;
			field.int32_value = 0;
			this.designation = 0;
			field = m_field_list[10];
			// Type 10 slots carry a bool through int32_value, so reset zeroes int32_value; there
			// is no bool property on the slot.
			field.field_type = 10;
			field.int32_value = 0;
			this.changeShape = false;
			field = m_field_list[11];
			field.field_type = 10;
			field.int32_value = 0;
			this.offline = false;
			field = m_field_list[12];
			field.field_type = 1;
			field.int32_value = 0;
			this.redName = 0;
			field = m_field_list[13];
			field.field_type = 7;
			field.string_value = "";
			this.factionId = "";
			field = m_field_list[14];
			field.field_type = 1;
			field.int32_value = 0;
			this.coatId = 0;
			field = m_field_list[15];
			field.field_type = 1;
			field.int32_value = 0;
			this.weaponId = 0;
			field = m_field_list[16];
			field.field_type = 1;
			field.int32_value = 0;
			this.armId = 0;
			field = m_field_list[17];
			field.field_type = 1;
			field.int32_value = 0;
			this.hide = 0;
			field = m_field_list[18];
			field.field_type = 6;
			field.double_value = 0;
			this.shouhu = 0;
			field = m_field_list[19];
			field.field_type = 10;
			field.int32_value = 0;
			this.mountFashion = false;
			field = m_field_list[20];
			field.field_type = 1;
			field.int32_value = 0;
			this.occ = 0;
			field = m_field_list[21];
			field.field_type = 6;
			field.double_value = 0;
			this.footprint = 0;
			field = m_field_list[22];
			field.field_type = 7;
			field.string_value = "";
			this.name = "";
			field = m_field_list[23];
			field.field_type = 1;
			field.int32_value = 0;
			this.pkArenaRank = 0;
			field = m_field_list[24];
			field.field_type = 7;
			field.string_value = "";
			this.companionName = "";
			field = m_field_list[25];
			field.field_type = 1;
			field.int32_value = 0;
			this.sitState = 0;
			field = m_field_list[26];
			field.field_type = 1;
			field.int32_value = 0;
			this.companionOcc = 0;
			field = m_field_list[27];
			field.field_type = 1;
			field.int32_value = 0;
			this.intimacy = 0;
			field = m_field_list[28];
			field.field_type = 7;
			field.string_value = "";
			this.platform = "";
			field = m_field_list[29];
			field.field_type = 7;
			field.string_value = "";
			this.serverName = "";
			field = m_field_list[30];
			field.field_type = 1;
			field.int32_value = 0;
			this.factionPos = 0;
			field = m_field_list[31];
			field.field_type = 7;
			field.string_value = "";
			this.teamId = "";
			field = m_field_list[32];
			field.field_type = 1;
			field.int32_value = 0;
			this.psId = 0;
			field = m_field_list[33];
			field.field_type = 1;
			field.int32_value = 0;
			this.occStep = 0;
			field = m_field_list[34];
			field.field_type = 1;
			field.int32_value = 0;
			this.qiBing = 0;
			field = m_field_list[35];
			field.field_type = 1;
			field.int32_value = 0;
			this.girlGod = 0;
			field = m_field_list[36];
			field.field_type = 1;
			field.int32_value = 0;
			this.petRide = 0;
			field = m_field_list[37];
			field.field_type = 1;
			field.int32_value = 0;
			this.gangGas = 0;
			field = m_field_list[38];
			field.field_type = 1;
			field.int32_value = 0;
			this.jingjie = 0;
			field = m_field_list[39];
			field.field_type = 1;
			field.int32_value = 0;
			this.vip = 0;
			field = m_field_list[40];
			field.field_type = 1;
			field.int32_value = 0;
			this.marry = 0;
			field = m_field_list[41];
			field.field_type = 6;
			field.double_value = 0;
			this.fereId = 0;
		}

		/// <summary>
		/// Returns this instance to the ProtoFactory pool under the key "HumanShow", which must
		/// match the name used with create_instance. Keep no reference after this call, since the
		/// pool may hand the same instance out again.
		/// </summary>
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<HumanShow>("HumanShow", this);
		}

		/// <summary>
		/// Pushes every member into its slot just before writing, so any change made to public
		/// members since the last call is picked up. field_type is not touched here and stays as
		/// reset set it.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value = this.objId;
			m_field_list[1].double_value = this.weaponMain;
			m_field_list[2].double_value = this.weaponExtend;
			m_field_list[3].double_value = this.cloth;
			m_field_list[4].int32_value = this.mount;
			m_field_list[5].int32_value = this.pet;
			m_field_list[6].double_value = this.wing;
			m_field_list[7].int32_value = this.title;
			m_field_list[8].string_value = this.faction;
			m_field_list[9].int32_value = this.designation;
			// Bools become 1 or 0; for example, changeShape true writes int32_value 1.
			m_field_list[10].int32_value = this.changeShape ? 1 : 0;
			m_field_list[11].int32_value = this.offline ? 1 : 0;
			m_field_list[12].int32_value = this.redName;
			m_field_list[13].string_value = this.factionId;
			m_field_list[14].int32_value = this.coatId;
			m_field_list[15].int32_value = this.weaponId;
			m_field_list[16].int32_value = this.armId;
			m_field_list[17].int32_value = this.hide;
			m_field_list[18].double_value = this.shouhu;
			m_field_list[19].int32_value = this.mountFashion ? 1 : 0;
			m_field_list[20].int32_value = this.occ;
			m_field_list[21].double_value = this.footprint;
			m_field_list[22].string_value = this.name;
			m_field_list[23].int32_value = this.pkArenaRank;
			m_field_list[24].string_value = this.companionName;
			m_field_list[25].int32_value = this.sitState;
			m_field_list[26].int32_value = this.companionOcc;
			m_field_list[27].int32_value = this.intimacy;
			m_field_list[28].string_value = this.platform;
			m_field_list[29].string_value = this.serverName;
			m_field_list[30].int32_value = this.factionPos;
			m_field_list[31].string_value = this.teamId;
			m_field_list[32].int32_value = this.psId;
			m_field_list[33].int32_value = this.occStep;
			m_field_list[34].int32_value = this.qiBing;
			m_field_list[35].int32_value = this.girlGod;
			m_field_list[36].int32_value = this.petRide;
			m_field_list[37].int32_value = this.gangGas;
			m_field_list[38].int32_value = this.jingjie;
			m_field_list[39].int32_value = this.vip;
			m_field_list[40].int32_value = this.marry;
			m_field_list[41].double_value = this.fereId;

			serialize_stream(stream);
		}

		/// <summary>
		/// The order matters: reset clears slots and members, unserialize_stream then fills the
		/// slots, and only after that are the members read back from them.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.objId = (System.Double)field.double_value;
			field = m_field_list[1];
			this.weaponMain = (System.Double)field.double_value;
			field = m_field_list[2];
			this.weaponExtend = (System.Double)field.double_value;
			field = m_field_list[3];
			this.cloth = (System.Double)field.double_value;
			field = m_field_list[4];
			this.mount = (System.Int32)field.int32_value;
			field = m_field_list[5];
			this.pet = (System.Int32)field.int32_value;
			field = m_field_list[6];
			this.wing = (System.Double)field.double_value;
			field = m_field_list[7];
			this.title = (System.Int32)field.int32_value;
			field = m_field_list[8];
			this.faction = (System.String)field.string_value;
			field = m_field_list[9];
			this.designation = (System.Int32)field.int32_value;
			field = m_field_list[10];
			// Any non-zero int32 counts as true, so a slot value of 2 or -1 decodes as true, not
			// just 1.
			this.changeShape = ((System.Int32)field.int32_value == 0) ? false : true;
			field = m_field_list[11];
			this.offline = ((System.Int32)field.int32_value == 0) ? false : true;
			field = m_field_list[12];
			this.redName = (System.Int32)field.int32_value;
			field = m_field_list[13];
			this.factionId = (System.String)field.string_value;
			field = m_field_list[14];
			this.coatId = (System.Int32)field.int32_value;
			field = m_field_list[15];
			this.weaponId = (System.Int32)field.int32_value;
			field = m_field_list[16];
			this.armId = (System.Int32)field.int32_value;
			field = m_field_list[17];
			this.hide = (System.Int32)field.int32_value;
			field = m_field_list[18];
			this.shouhu = (System.Double)field.double_value;
			field = m_field_list[19];
			this.mountFashion = ((System.Int32)field.int32_value == 0) ? false : true;
			field = m_field_list[20];
			this.occ = (System.Int32)field.int32_value;
			field = m_field_list[21];
			this.footprint = (System.Double)field.double_value;
			field = m_field_list[22];
			this.name = (System.String)field.string_value;
			field = m_field_list[23];
			this.pkArenaRank = (System.Int32)field.int32_value;
			field = m_field_list[24];
			this.companionName = (System.String)field.string_value;
			field = m_field_list[25];
			this.sitState = (System.Int32)field.int32_value;
			field = m_field_list[26];
			this.companionOcc = (System.Int32)field.int32_value;
			field = m_field_list[27];
			this.intimacy = (System.Int32)field.int32_value;
			field = m_field_list[28];
			this.platform = (System.String)field.string_value;
			field = m_field_list[29];
			this.serverName = (System.String)field.string_value;
			field = m_field_list[30];
			this.factionPos = (System.Int32)field.int32_value;
			field = m_field_list[31];
			this.teamId = (System.String)field.string_value;
			field = m_field_list[32];
			this.psId = (System.Int32)field.int32_value;
			field = m_field_list[33];
			this.occStep = (System.Int32)field.int32_value;
			field = m_field_list[34];
			this.qiBing = (System.Int32)field.int32_value;
			field = m_field_list[35];
			this.girlGod = (System.Int32)field.int32_value;
			field = m_field_list[36];
			this.petRide = (System.Int32)field.int32_value;
			field = m_field_list[37];
			this.gangGas = (System.Int32)field.int32_value;
			field = m_field_list[38];
			this.jingjie = (System.Int32)field.int32_value;
			field = m_field_list[39];
			this.vip = (System.Int32)field.int32_value;
			field = m_field_list[40];
			this.marry = (System.Int32)field.int32_value;
			field = m_field_list[41];
			this.fereId = (System.Double)field.double_value;
		}
	}


	/// <summary>
	/// Composite message. Slot 0 is an int32 code, and slots 1 to 5 are type 8 object slots that
	/// name a nested message type and point at the pooled child instances held in the members
	/// below.
	/// </summary>
	public class HumanLoginInfo : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		/// <summary>
		/// Field initializers run before the constructor body, so all five children already exist
		/// when the constructor calls reset, and reset resets them rather than creating new ones.
		/// The as cast yields null if the factory returns another type.
		/// </summary>
		public BaseInfo baseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
		public CombatRoleAttr roleAttr = ProtoFactory.Instance().create_instance("CombatRoleAttr") as CombatRoleAttr;
		public HumanShow humanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
		public SceneInfo sceneInfo = ProtoFactory.Instance().create_instance("SceneInfo") as SceneInfo;
		public SkillInfo skillInfo = ProtoFactory.Instance().create_instance("SkillInfo") as SkillInfo;

		public HumanLoginInfo()
		{
			m_field_size = 6;
			init_fields();
			reset();
		}

		/// <summary>
		/// Zeroes code. For each child, it resets the existing instance in place, or asks
		/// ProtoFactory for a new one when the member is null. Each object slot is then pointed at
		/// its member, so slot and member refer to the same object.
		/// </summary>
		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.code = 0;

			field = m_field_list[1];
			field.field_type = 8;
			// field_type_name records the child's type name, the same string this file passes to
			// create_instance and recycle_instance.
			field.field_type_name = "BaseInfo";
			
			// A null member here follows a Deserialize that found null or a non-BaseInfo object in
			// the slot. This branch restores an instance, so after reset every child member is
			// non-null again as long as the factory returns the requested type.
			if (this.baseInfo != null)
			{
				this.baseInfo.reset();
			}
			else
			{
				this.baseInfo = ProtoFactory.Instance().create_instance("BaseInfo") as BaseInfo;
			}
			field.object_value = this.baseInfo;

			field = m_field_list[2];
			field.field_type = 8;
			field.field_type_name = "CombatRoleAttr";
			
			if (this.roleAttr != null)
			{
				this.roleAttr.reset();
			}
			else
			{
				this.roleAttr = ProtoFactory.Instance().create_instance("CombatRoleAttr") as CombatRoleAttr;
			}
			field.object_value = this.roleAttr;

			field = m_field_list[3];
			field.field_type = 8;
			field.field_type_name = "HumanShow";
			
			if (this.humanShow != null)
			{
				this.humanShow.reset();
			}
			else
			{
				this.humanShow = ProtoFactory.Instance().create_instance("HumanShow") as HumanShow;
			}
			field.object_value = this.humanShow;

			field = m_field_list[4];
			field.field_type = 8;
			field.field_type_name = "SceneInfo";
			
			if (this.sceneInfo != null)
			{
				this.sceneInfo.reset();
			}
			else
			{
				this.sceneInfo = ProtoFactory.Instance().create_instance("SceneInfo") as SceneInfo;
			}
			field.object_value = this.sceneInfo;

			field = m_field_list[5];
			field.field_type = 8;
			field.field_type_name = "SkillInfo";
			
			if (this.skillInfo != null)
			{
				this.skillInfo.reset();
			}
			else
			{
				this.skillInfo = ProtoFactory.Instance().create_instance("SkillInfo") as SkillInfo;
			}
			field.object_value = this.skillInfo;
		}

		/// <summary>
		/// Only this object goes back to the pool; the five children stay referenced by its
		/// members.
		/// </summary>
		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<HumanLoginInfo>("HumanLoginInfo", this);
		}

		/// <summary>
		/// Points each object slot at the current member on every call, because Deserialize leaves
		/// those slots null and a caller may have swapped a member for another instance.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.code;
			m_field_list[1].object_value = this.baseInfo;
			m_field_list[2].object_value = this.roleAttr;
			m_field_list[3].object_value = this.humanShow;
			m_field_list[4].object_value = this.sceneInfo;
			m_field_list[5].object_value = this.skillInfo;

			serialize_stream(stream);
		}

		/// <summary>
		/// After unserialize_stream, whatever object sits in each slot becomes the member. The
		/// previous child is first passed to Dispose, and the slot is then nulled.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.code = (System.Int32)field.int32_value;

			field = m_field_list[1];
			if (this.baseInfo != null)
			{
				this.baseInfo.Dispose();
			}
			// If the slot holds null or an object of another type, the member ends up null, and
			// the next reset creates a fresh BaseInfo.
			this.baseInfo = field.object_value as BaseInfo;
			// From here on, this message refers to the child only through its member, until reset
			// or Serialize points the slot at it again.
			field.object_value = null;

			field = m_field_list[2];
			if (this.roleAttr != null)
			{
				this.roleAttr.Dispose();
			}
			this.roleAttr = field.object_value as CombatRoleAttr;
			field.object_value = null;

			field = m_field_list[3];
			if (this.humanShow != null)
			{
				this.humanShow.Dispose();
			}
			this.humanShow = field.object_value as HumanShow;
			field.object_value = null;

			field = m_field_list[4];
			if (this.sceneInfo != null)
			{
				this.sceneInfo.Dispose();
			}
			this.sceneInfo = field.object_value as SceneInfo;
			field.object_value = null;

			field = m_field_list[5];
			if (this.skillInfo != null)
			{
				this.skillInfo.Dispose();
			}
			this.skillInfo = field.object_value as SkillInfo;
			field.object_value = null;
		}
	}


	/// <summary>
	/// Pairs an int id and level with a list of int values in slot 1. That slot is a type 101 slot
	/// whose object_value is the List itself.
	/// </summary>
	public class Skill : ProtoMessage, System.IDisposable,IObjectInPool
	{
		public int mainSkillId;
		public List<int> childSkillsLv = new List<int>();
		public int mainSkillLv;

		public Skill()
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
			this.mainSkillId = 0;
			field = m_field_list[1];
			field.field_type = 101;
			// Empties the member first. If the slot already holds a list, that list is cleared in
			// place instead of being replaced; after a Serialize it is the list the member held at
			// that time, which may differ from the current member.
			this.childSkillsLv.Clear();
			if (field.object_value == null)
				field.object_value = this.childSkillsLv;
			else
				(field.object_value as IList).Clear();
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.mainSkillLv = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<Skill>("Skill", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.mainSkillId;
			// The slot takes the member list by reference, so the list must not change until
			// serialize_stream returns.
			m_field_list[1].object_value = this.childSkillsLv;
			m_field_list[2].int32_value = this.mainSkillLv;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.mainSkillId = (System.Int32)field.int32_value;
			field = m_field_list[1];
			// Adopts the decoded list object itself as the member, and a slot value that is not a
			// List<int> gives null here. The slot is then nulled, so the next reset points it back
			// at the member.
			this.childSkillsLv = field.object_value as List<int>;
			field.object_value = null;
			field = m_field_list[2];
			this.mainSkillLv = (System.Int32)field.int32_value;
		}
	}


	/// <summary>
	/// Holds a list of nested Skill messages in a type 108 slot named "Skill", a list of int values
	/// and a double. Unlike the other lists in this file, activeSkills keeps its own List instance
	/// and receives the decoded elements by copy.
	/// </summary>
	public class SkillInfo : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public List<Skill> activeSkills = new List<Skill>();
		public List<int> panelSkills = new List<int>();
		public double sp;

		public SkillInfo()
		{
			m_field_size = 3;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = 108;
			field.field_type_name = "Skill";

			// The Skill elements are pooled objects held by this list, so each one is handed to
			// Dispose before the list is emptied. With three skills, three Dispose calls run and
			// Count ends at 0.
			if (null != activeSkills && activeSkills.Count > 0)
			{
				for (int i = 0; i < activeSkills.Count; i++)
				{
					activeSkills[i].Dispose();
				}
				activeSkills.Clear();
			}

			// On the first reset, the slot is linked to activeSkills. Later, whatever list the
			// slot holds is cleared, which after a Serialize is activeSkills itself.
			if (field.object_value == null)
				field.object_value = this.activeSkills;
			else
				(field.object_value as IList).Clear();
			
			field = m_field_list[1];
			field.field_type = 101;
			this.panelSkills.Clear();
			if (field.object_value == null)
				field.object_value = this.panelSkills;
			else
				(field.object_value as IList).Clear();
			
			field = m_field_list[2];
			field.field_type = 6;
			field.double_value = 0;
			this.sp = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SkillInfo>("SkillInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.activeSkills;
			m_field_list[1].object_value = this.panelSkills;
			m_field_list[2].double_value = this.sp;
			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			// reset runs first and disposes the current Skill elements, so any Skill a caller took
			// from activeSkills before this call now refers to an instance back in the pool.
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			IList list = null;
			field = m_field_list[0];
			list = field.object_value as IList;
			field.object_value = null;
			// A null here, whether the slot was empty or held something that is not an IList,
			// leaves activeSkills empty, as reset made it.
			if (null != list)
			{
				for (int i = 0; i < list.Count; i++)
				{ 
					// Each element is cast with as, so an entry that is not a Skill is added as
					// null. activeSkills ends with the same count as the decoded list; for
					// example, 4 decoded entries give 4 items.
					this.activeSkills.Add(list[i] as Skill);
				}
				// Clearing the decoded list drops its references after the copy, so the Skill
				// objects are reachable only through activeSkills, which the next reset disposes.
				list.Clear();
			}

			field = m_field_list[1];
			// panelSkills, by contrast, is replaced by the decoded list object itself.
			this.panelSkills = field.object_value as List<int>;
			field.object_value = null;
			field = m_field_list[2];
			this.sp = (System.Double)field.double_value;
		}
	}


	/// <summary>
	/// Three int32 slots, where indices 0 to 2 match mainSkillId, index and group; all three are
	/// zero after reset.
	/// </summary>
	public class AddSkillLv : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int mainSkillId;
		public int index;
		public int group;

		public AddSkillLv()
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
			this.mainSkillId = 0;
			field = m_field_list[1];
			field.field_type = 1;
			field.int32_value = 0;
			this.index = 0;
			field = m_field_list[2];
			field.field_type = 1;
			field.int32_value = 0;
			this.group = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<AddSkillLv>("AddSkillLv", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.mainSkillId;
			m_field_list[1].int32_value = this.index;
			m_field_list[2].int32_value = this.group;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.mainSkillId = (System.Int32)field.int32_value;
			field = m_field_list[1];
			this.index = (System.Int32)field.int32_value;
			field = m_field_list[2];
			this.group = (System.Int32)field.int32_value;
		}
	}


	/// <summary>
	/// A single type 101 list slot. reset, Serialize and Deserialize handle it the way Skill
	/// handles childSkillsLv, including swapping in the decoded list on read.
	/// </summary>
	public class UpdatePanelSkill : ProtoMessage, System.IDisposable,IObjectInPool
	{
		public List<int> panelSkills = new List<int>();

		public UpdatePanelSkill()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = 101;
			this.panelSkills.Clear();
			if (field.object_value == null)
				field.object_value = this.panelSkills;
			else
				(field.object_value as IList).Clear();
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<UpdatePanelSkill>("UpdatePanelSkill", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.panelSkills;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.panelSkills = field.object_value as List<int>;
			field.object_value = null;
		}
	}


	/// <summary>
	/// Two double slots, curSp at index 0 and sp at index 1. Changing these indices in only one of
	/// Serialize or Deserialize would make each member read the other's value.
	/// </summary>
	public class UpdateSp : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public double curSp;
		public double sp;

		public UpdateSp()
		{
			m_field_size = 2;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = 6;
			field.double_value = 0;
			this.curSp = 0;
			field = m_field_list[1];
			field.field_type = 6;
			field.double_value = 0;
			this.sp = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<UpdateSp>("UpdateSp", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].double_value = this.curSp;
			m_field_list[1].double_value = this.sp;
			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.curSp = (System.Double)field.double_value;
			field = m_field_list[1];
			this.sp = (System.Double)field.double_value;
		}
	}

	/// <summary>
	/// Eight slots: int32 at indices 0, 1 and 4 to 7, and doubles at indices 2 and 3 for exp and
	/// nextExp.
	/// </summary>
	public class ReikiSkill : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public int lv;
		public double exp;
		public double nextExp;
		public int minAttack;
		public int maxAttack;
		public int nextMinAttack;
		public int nextMaxAttack;

		public ReikiSkill()
		{
			m_field_size = 8;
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
			this.lv = 0;
			field = m_field_list[2];
			field.field_type = 6;
			field.double_value = 0;
			this.exp = 0;
			field = m_field_list[3];
			field.field_type = 6;
			field.double_value = 0;
			this.nextExp = 0;
			field = m_field_list[4];
			field.field_type = 1;
			field.int32_value = 0;
			this.minAttack = 0;
			field = m_field_list[5];
			field.field_type = 1;
			field.int32_value = 0;
			this.maxAttack = 0;
			field = m_field_list[6];
			field.field_type = 1;
			field.int32_value = 0;
			this.nextMinAttack = 0;
			field = m_field_list[7];
			field.field_type = 1;
			field.int32_value = 0;
			this.nextMaxAttack = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ReikiSkill>("ReikiSkill", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.code;
			m_field_list[1].int32_value = this.lv;
			m_field_list[2].double_value = this.exp;
			m_field_list[3].double_value = this.nextExp;
			m_field_list[4].int32_value = this.minAttack;
			m_field_list[5].int32_value = this.maxAttack;
			m_field_list[6].int32_value = this.nextMinAttack;
			m_field_list[7].int32_value = this.nextMaxAttack;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.code = (System.Int32)field.int32_value;
			field = m_field_list[1];
			this.lv = (System.Int32)field.int32_value;
			field = m_field_list[2];
			this.exp = (System.Double)field.double_value;
			field = m_field_list[3];
			this.nextExp = (System.Double)field.double_value;
			field = m_field_list[4];
			this.minAttack = (System.Int32)field.int32_value;
			field = m_field_list[5];
			this.maxAttack = (System.Int32)field.int32_value;
			field = m_field_list[6];
			this.nextMinAttack = (System.Int32)field.int32_value;
			field = m_field_list[7];
			this.nextMaxAttack = (System.Int32)field.int32_value;
		}
	}

	/// <summary>
	/// One type 103 slot carrying a List&lt;uint&gt;. The slot type in reset, the member's element
	/// type and the cast in Deserialize must agree, because any object that is not a
	/// List&lt;uint&gt;, such as a List&lt;int&gt;, would cast to null.
	/// </summary>
	public class SpiritStone : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public List<uint> stoneList = new List<uint>();

		public SpiritStone()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = 103;
			this.stoneList.Clear();
			if (field.object_value == null)
				field.object_value = this.stoneList;
			else
				(field.object_value as IList).Clear();
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<SpiritStone>("SpiritStone", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = this.stoneList;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.stoneList = field.object_value as List<uint>;
			field.object_value = null;
		}
	}

	/// <summary>
	/// A single int32 slot for srcId, which is zero after reset.
	/// </summary>
	public class PetShow : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int srcId;

		public PetShow()
		{
			m_field_size = 1;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField field = null;
			field = m_field_list[0];
			field.field_type = 1;
			field.int32_value = 0;
			this.srcId = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<PetShow>("PetShow", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.srcId;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.srcId = (System.Int32)field.int32_value;
		}
	}

	/// <summary>
	/// Twelve slots mixing int32 (type 1), uint32 (type 3), double (type 6) and one
	/// List&lt;uint&gt; at index 6. A uint member must go through uint32_value in both directions,
	/// or it would be read from a slot property that Serialize did not fill.
	/// </summary>
	public class PetBaseInfo : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public uint level;
		public double exp;
		public double maxExp;
		public uint star;
		public uint grade;
		public List<uint> spiritStone = new List<uint>();
		public int attack;
		public uint essence;
		public uint maxEssence;
		public int showGrade;
		public int srcId;

		public PetBaseInfo()
		{
			m_field_size = 12;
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
			// Type 3 pairs with uint32_value, so level, star, grade, essence and maxEssence range
			// from 0 to 4,294,967,295 and cannot be negative.
			field.field_type = 3;
			field.uint32_value = 0;
			this.level = 0;
			field = m_field_list[2];
			field.field_type = 6;
			field.double_value = 0;
			this.exp = 0;
			field = m_field_list[3];
			field.field_type = 6;
			field.double_value = 0;
			this.maxExp = 0;
			field = m_field_list[4];
			field.field_type = 3;
			field.uint32_value = 0;
			this.star = 0;
			field = m_field_list[5];
			field.field_type = 3;
			field.uint32_value = 0;
			this.grade = 0;
			field = m_field_list[6];
			field.field_type = 103;
			this.spiritStone.Clear();
			if (field.object_value == null)
				field.object_value = this.spiritStone;
			else
				(field.object_value as IList).Clear();
			field = m_field_list[7];
			field.field_type = 1;
			field.int32_value = 0;
			this.attack = 0;
			field = m_field_list[8];
			field.field_type = 3;
			field.uint32_value = 0;
			this.essence = 0;
			field = m_field_list[9];
			field.field_type = 3;
			field.uint32_value = 0;
			this.maxEssence = 0;
			field = m_field_list[10];
			field.field_type = 1;
			field.int32_value = 0;
			this.showGrade = 0;
			field = m_field_list[11];
			field.field_type = 1;
			field.int32_value = 0;
			this.srcId = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<PetBaseInfo>("PetBaseInfo", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.code;
			m_field_list[1].uint32_value = this.level;
			m_field_list[2].double_value = this.exp;
			m_field_list[3].double_value = this.maxExp;
			m_field_list[4].uint32_value = this.star;
			m_field_list[5].uint32_value = this.grade;
			m_field_list[6].object_value = this.spiritStone;
			m_field_list[7].int32_value = this.attack;
			m_field_list[8].uint32_value = this.essence;
			m_field_list[9].uint32_value = this.maxEssence;
			m_field_list[10].int32_value = this.showGrade;
			m_field_list[11].int32_value = this.srcId;

			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.code = (System.Int32)field.int32_value;
			field = m_field_list[1];
			this.level = (System.UInt32)field.uint32_value;
			field = m_field_list[2];
			this.exp = (System.Double)field.double_value;
			field = m_field_list[3];
			this.maxExp = (System.Double)field.double_value;
			field = m_field_list[4];
			this.star = (System.UInt32)field.uint32_value;
			field = m_field_list[5];
			this.grade = (System.UInt32)field.uint32_value;
			field = m_field_list[6];
			// Like the other list members in this file, the decoded List<uint> replaces
			// spiritStone, and the slot is nulled so reset can relink it.
			this.spiritStone = field.object_value as List<uint>;
			field.object_value = null;
			field = m_field_list[7];
			this.attack = (System.Int32)field.int32_value;
			field = m_field_list[8];
			this.essence = (System.UInt32)field.uint32_value;
			field = m_field_list[9];
			this.maxEssence = (System.UInt32)field.uint32_value;
			field = m_field_list[10];
			this.showGrade = (System.Int32)field.int32_value;
			field = m_field_list[11];
			this.srcId = (System.Int32)field.int32_value;
		}
	}

	/// <summary>
	/// An int32 code at index 0 and a uint32 pkMode at index 1.
	/// </summary>
	public class PkMode : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public uint pkMode;

		public PkMode()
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
			field.field_type = 3;
			field.uint32_value = 0;
			this.pkMode = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<PkMode>("PkMode", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = this.code;
			m_field_list[1].uint32_value = this.pkMode;

			serialize_stream(stream);
		}

		/// <summary>
		/// As in every Deserialize here, reset runs first, so a slot that unserialize_stream does
		/// not write yields 0.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);
			ProtoField field = null;
			field = m_field_list[0];
			this.code = (System.Int32)field.int32_value;
			field = m_field_list[1];
			this.pkMode = (System.UInt32)field.uint32_value;
		}
	}
}
