// The Proto messages of family 1400 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto11400001 : ICmd
	{
		/// <summary>
		/// content is a string at tag 1. A request built without setting it leaves it null, and tag
		/// 1 is then left out of the message.
		/// </summary>
		[ProtoMember(1)] public string content;
		public int getTypeId() { return 11400001; }
	}

	[ProtoContract]
	public class Proto11400002 : ICmd
	{
		[ProtoMember(1)] public int channel;
		[ProtoMember(2)] public int type;
		[ProtoMember(3)] public int pack_type;
		[ProtoMember(4)] public int goods_id;
		[ProtoMember(5)] public int index;
		/// <summary>
		/// roleID at tag 6 is a long, while the other five fields are ints. All six are written as
		/// varints, but with different widths.
		/// </summary>
		[ProtoMember(6)] public long roleID;
		public int getTypeId() { return 11400002; }
	}

	[ProtoContract]
	public class Proto11400004 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 11400004; }
	}

	[ProtoContract]
	public class Proto11400005 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 11400005; }
	}

	[ProtoContract]
	public class Proto11400007 : ICmd
	{
		[ProtoMember(1)] public int act_index;
		public int getTypeId() { return 11400007; }
	}

	[ProtoContract]
	public class Proto11400008 : ICmd
	{
		[ProtoMember(1)] public int act_index;
		[ProtoMember(2)] public int reward_index;
		[ProtoMember(3)] public int reward_num;
		public int getTypeId() { return 11400008; }
	}

	[ProtoContract]
	public class Proto11400009 : ICmd
	{
		[ProtoMember(1)] public int priority;
		public int getTypeId() { return 11400009; }
	}

	[ProtoContract]
	public class Proto11400010 : ICmd
	{
		[ProtoMember(1)] public int item_num;
		public int getTypeId() { return 11400010; }
	}

	[ProtoContract]
	public class Proto11400118 : ICmd
	{
		[ProtoMember(1)] public int draw_day;
		public int getTypeId() { return 11400118; }
	}

	[ProtoContract]
	public class Proto11400151 : ICmd
	{
		[ProtoMember(1)] public int scene_id;
		public int getTypeId() { return 11400151; }
	}

	[ProtoContract]
	public class Proto11400152 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		/// <summary>
		/// money is a single nested ProtoMoney with no initialiser. A request built without it
		/// sends only the item list, and the receiver decodes money as null.
		/// </summary>
		[ProtoMember(2)] public ProtoMoney money;
		public int getTypeId() { return 11400152; }
	}

	[ProtoContract]
	public class Proto11400402 : ICmd
	{
		[ProtoMember(1)] public int auto_buy;
		public int getTypeId() { return 11400402; }
	}

	[ProtoContract]
	public class Proto11400405 : ICmd
	{
		[ProtoMember(1)] public int mount_type;
		public int getTypeId() { return 11400405; }
	}

	[ProtoContract]
	public class Proto11400600 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int pkg_type;
		[ProtoMember(3)] public int pkg_index;
		public int getTypeId() { return 11400600; }
	}

	[ProtoContract]
	public class Proto11400601 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int pkg_type;
		[ProtoMember(3)] public int pkg_index;
		[ProtoMember(4)] public int is_auto_buy;
		[ProtoMember(5)] public int is_batch_refine;
		[ProtoMember(6)] public int is_force_buy;
		[ProtoMember(7)] public int is_use_perfect;
		public int getTypeId() { return 11400601; }
	}

	[ProtoContract]
	public class Proto11400616 : ICmd
	{
		/// <summary>
		/// src_item and des_item are separate nested ProtoPackageItem messages under tags 1 and 2.
		/// Either one left null is simply left out of the request.
		/// </summary>
		[ProtoMember(1)] public ProtoPackageItem src_item;
		[ProtoMember(2)] public ProtoPackageItem des_item;
		[ProtoMember(3)] public int operate;
		[ProtoMember(4)] public int auto_buy;
		public int getTypeId() { return 11400616; }
	}

	[ProtoContract]
	public class Proto11400617 : ICmd
	{
		[ProtoMember(1)] public int operate;
		[ProtoMember(2)] public int jewel_src_id;
		[ProtoMember(3)] public int src_bind_status;
		[ProtoMember(4)] public int jewel_des_id;
		[ProtoMember(5)] public int des_bind_status;
		[ProtoMember(6)] public int equip_id;
		[ProtoMember(7)] public int equip_type;
		[ProtoMember(8)] public int equip_index;
		public int getTypeId() { return 11400617; }
	}

	[ProtoContract]
	public class Proto11400618 : ICmd
	{
		[ProtoMember(1)] public int color;
		[ProtoMember(2)] public int level;
		/// <summary>
		/// item_list holds ProtoPackageItem entries, unlike the ProtoItem lists elsewhere. Its
		/// elements are encoded under that contract's own tags.
		/// </summary>
		[ProtoMember(3)] public List<ProtoPackageItem> item_list = new List<ProtoPackageItem>();
		public int getTypeId() { return 11400618; }
	}

	[ProtoContract]
	public class Proto11400619 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int item_type;
		[ProtoMember(3)] public int item_index;
		[ProtoMember(4)] public int is_special;
		[ProtoMember(5)] public int is_batch;
		[ProtoMember(6)] public int is_auto_buy;
		/// <summary>
		/// lock_list is a repeated int field that starts empty. Sending no locks writes nothing for
		/// tag 7.
		/// </summary>
		[ProtoMember(7)] public List<int> lock_list = new List<int>();
		public int getTypeId() { return 11400619; }
	}

	[ProtoContract]
	public class Proto11400620 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int item_type;
		[ProtoMember(3)] public int item_index;
		[ProtoMember(4)] public int is_batch;
		public int getTypeId() { return 11400620; }
	}

	[ProtoContract]
	public class Proto11400621 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int is_select;
		[ProtoMember(3)] public int item_index;
		[ProtoMember(4)] public int item_type;
		[ProtoMember(5)] public int select_index;
		/// <summary>
		/// In this request lock_list is tag 6, while in Proto11400619 it is tag 7. Each class keeps
		/// its own numbering.
		/// </summary>
		[ProtoMember(6)] public List<int> lock_list = new List<int>();
		public int getTypeId() { return 11400621; }
	}

	[ProtoContract]
	public class Proto11400622 : ICmd
	{
		/// <summary>
		/// item_id is a long here but an int in Proto11400600 and Proto11400601. The same name has
		/// different widths across these requests.
		/// </summary>
		[ProtoMember(1)] public long item_id;
		[ProtoMember(2)] public int pkg_type;
		[ProtoMember(3)] public int pkg_index;
		[ProtoMember(4)] public int is_force_buy;
		public int getTypeId() { return 11400622; }
	}

	[ProtoContract]
	public class Proto11400623 : ICmd
	{
		/// <summary>
		/// puton_item_list and pack_item_list are two independent ProtoItem lists. The receiver
		/// separates them by tags 1 and 2, not by order.
		/// </summary>
		[ProtoMember(1)] public List<ProtoItem> puton_item_list = new List<ProtoItem>();
		[ProtoMember(2)] public List<ProtoItem> pack_item_list = new List<ProtoItem>();
		public int getTypeId() { return 11400623; }
	}

	[ProtoContract]
	public class Proto11400650 : ICmd
	{
		[ProtoMember(1)] public int pkg_type;
		[ProtoMember(2)] public int pkg_index;
		public int getTypeId() { return 11400650; }
	}

	[ProtoContract]
	public class Proto11400910 : ICmd
	{
		[ProtoMember(1)] public int opt;
		[ProtoMember(2)] public int item_index;
		public int getTypeId() { return 11400910; }
	}

	[ProtoContract]
	public class Proto51400006 : ICmd
	{
		/// <summary>
		/// state_set, left_times_set and price_set are decoded independently. The contract does not
		/// force the three lists to have the same length.
		/// </summary>
		[ProtoMember(1)] public List<int> state_set = new List<int>();
		[ProtoMember(2)] public List<int> left_times_set = new List<int>();
		[ProtoMember(3)] public List<int> price_set = new List<int>();
		[ProtoMember(4)] public int total_recharge;
		public int getTypeId() { return 51400006; }
	}

	[ProtoContract]
	public class Proto51400007 : ICmd
	{
		/// <summary>
		/// act_detail is a single nested PActTypeItem and is null when tag 1 is absent.
		/// </summary>
		[ProtoMember(1)] public PActTypeItem act_detail;
		public int getTypeId() { return 51400007; }
	}

	[ProtoContract]
	public class Proto51400008 : ICmd
	{
		/// <summary>
		/// reward_info holds ProtoPairObj entries, and act_index follows at tag 2. An empty reward
		/// list still decodes as empty, not null.
		/// </summary>
		[ProtoMember(1)] public List<ProtoPairObj> reward_info = new List<ProtoPairObj>();
		[ProtoMember(2)] public int act_index;
		public int getTypeId() { return 51400008; }
	}

	[ProtoContract]
	public class Proto51400009 : ICmd
	{
		[ProtoMember(1)] public List<PActPanelInfo> act_list = new List<PActPanelInfo>();
		public int getTypeId() { return 51400009; }
	}

	[ProtoContract]
	public class Proto51400117 : ICmd
	{
		[ProtoMember(1)] public int login_days;
		[ProtoMember(2)] public List<int> draw_days = new List<int>();
		/// <summary>
		/// login_reward holds TipsItem entries between two int lists. Each list keeps its own tag
		/// (2, 3 and 4), so they never mix on decode.
		/// </summary>
		[ProtoMember(3)] public List<TipsItem> login_reward = new List<TipsItem>();
		[ProtoMember(4)] public List<int> draw_vips = new List<int>();
		public int getTypeId() { return 51400117; }
	}

	[ProtoContract]
	public class Proto51400118 : ICmd
	{
		[ProtoMember(1)] public int draw_day;
		public int getTypeId() { return 51400118; }
	}

	[ProtoContract]
	public class Proto51400119 : ICmd
	{
		[ProtoMember(1)] public int reward_flag;
		[ProtoMember(2)] public int draw_flag;
		public int getTypeId() { return 51400119; }
	}

	[ProtoContract]
	public class Proto51400152 : ICmd
	{
		[ProtoMember(1)] public int need_gold;
		public int getTypeId() { return 51400152; }
	}

	[ProtoContract]
	public class Proto51400335 : ICmd
	{
		[ProtoMember(1)] public string name;
		public int getTypeId() { return 51400335; }
	}

	[ProtoContract]
	public class Proto51400401 : ICmd
	{
		[ProtoMember(1)] public int item_money;
		[ProtoMember(2)] public int mount_grade;
		[ProtoMember(3)] public int mount_prop;
		[ProtoMember(4)] public int mount_shape;
		public int getTypeId() { return 51400401; }
	}

	[ProtoContract]
	public class Proto51400402 : ICmd
	{
		[ProtoMember(1)] public int eva_flag;
		[ProtoMember(2)] public int mount_grade;
		public int getTypeId() { return 51400402; }
	}

	[ProtoContract]
	public class Proto51400601 : ICmd
	{
		[ProtoMember(1)] public int lack_copper;
		[ProtoMember(2)] public int lack_bind_copper;
		[ProtoMember(3)] public int refine_value;
		[ProtoMember(4)] public int is_grade_up;
		[ProtoMember(5)] public int cost_money;
		[ProtoMember(6)] public int pkg_type;
		[ProtoMember(7)] public int pkg_index;
		/// <summary>
		/// cost_list holds ProtoPairObj entries at tag 8, after seven ints. Those ints sit at the
		/// same tags 1 to 7 even when the list is empty.
		/// </summary>
		[ProtoMember(8)] public List<ProtoPairObj> cost_list = new List<ProtoPairObj>();
		public int getTypeId() { return 51400601; }
	}

	[ProtoContract]
	public class Proto51400616 : ICmd
	{
		[ProtoMember(1)] public long item_des_id;
		public int getTypeId() { return 51400616; }
	}

	[ProtoContract]
	public class Proto51400617 : ICmd
	{
		[ProtoMember(1)] public int result;
		[ProtoMember(2)] public int equip_id;
		public int getTypeId() { return 51400617; }
	}

	[ProtoContract]
	public class Proto51400618 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		/// <summary>
		/// extras_attr is a single nested ProtoEquipPolishStruct with no initialiser, so it is null
		/// when the answer omits tag 2.
		/// </summary>
		[ProtoMember(2)] public ProtoEquipPolishStruct extras_attr;
		public int getTypeId() { return 51400618; }
	}

	[ProtoContract]
	public class Proto51400619 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int is_special;
		[ProtoMember(3)] public int luck_num;
		/// <summary>
		/// This list uses the same ProtoEquipPolishStruct contract that appears as a single field
		/// in Proto51400618, Proto51400620 and Proto51400621.
		/// </summary>
		[ProtoMember(4)] public List<ProtoEquipPolishStruct> equip_polish_list = new List<ProtoEquipPolishStruct>();
		[ProtoMember(5)] public int cost_jewel_amount;
		[ProtoMember(6)] public int cost_lock_amount;
		[ProtoMember(7)] public int cost_money_type;
		[ProtoMember(8)] public int cost_money_amount;
		public int getTypeId() { return 51400619; }
	}

	[ProtoContract]
	public class Proto51400620 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int is_batch;
		/// <summary>
		/// attr_list is one nested ProtoEquipPolishStruct, not a repeated field. It decodes to null
		/// when tag 3 is missing.
		/// </summary>
		[ProtoMember(3)] public ProtoEquipPolishStruct attr_list;
		[ProtoMember(4)] public int luck_value;
		public int getTypeId() { return 51400620; }
	}

	[ProtoContract]
	public class Proto51400621 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public ProtoEquipPolishStruct select_result;
		public int getTypeId() { return 51400621; }
	}

	[ProtoContract]
	public class Proto51400622 : ICmd
	{
		/// <summary>
		/// aim_item_id is a long, matching the long item_id in the Proto11400622 request.
		/// </summary>
		[ProtoMember(1)] public long aim_item_id;
		public int getTypeId() { return 51400622; }
	}

	[ProtoContract]
	public class Proto51400623 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> result_item_list = new List<ProtoItem>();
		public int getTypeId() { return 51400623; }
	}

	[ProtoContract]
	public class Proto51400902 : ICmd
	{
		[ProtoMember(1)] public int cost_one;
		[ProtoMember(2)] public int cost_ten;
		/// <summary>
		/// cost_one, cost_ten and cost_fifty are separate varint tags. A zero cost is omitted and
		/// reads back as 0.
		/// </summary>
		[ProtoMember(3)] public int cost_fifty;
		public int getTypeId() { return 51400902; }
	}

	[ProtoContract]
	public class Proto51400903 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 51400903; }
	}

	[ProtoContract]
	public class Proto51400904 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 51400904; }
	}

	[ProtoContract]
	public class Proto51400908 : ICmd
	{
		[ProtoMember(1)] public List<ProtoDivineRecord> record_list = new List<ProtoDivineRecord>();
		public int getTypeId() { return 51400908; }
	}

	[ProtoContract]
	public class Proto81400901 : ICmd
	{
		/// <summary>
		/// Proto51400908 has the same list of ProtoDivineRecord at the same tag 1. Only the id from
		/// getTypeId separates that answer from this push.
		/// </summary>
		[ProtoMember(1)] public List<ProtoDivineRecord> record_list = new List<ProtoDivineRecord>();
		public int getTypeId() { return 81400901; }
	}

	[ProtoContract]
	public class Proto81400902 : ICmd
	{
		[ProtoMember(1)] public int left_time;
		public int getTypeId() { return 81400902; }
	}
}
