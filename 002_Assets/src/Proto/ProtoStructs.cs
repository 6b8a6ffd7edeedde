// The structures the Proto messages carry: protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using ProtoBuf;

namespace Proto
{
	/// <summary>
	/// Declares no members, so protobuf-net skips any fields that arrive for it and writes it out
	/// as an empty message.
	/// </summary>
	[ProtoContract]
	public class MailAttach
	{
	}

	[ProtoContract]
	public class PActNotifyItem
	{
		/// <summary>
		/// priority appears as an int in PActNotifyItem, PActPanelInfo and PActTypeItem, at tags 1,
		/// 4 and 13 respectively.
		/// </summary>
		[ProtoMember(1)] public int priority;
		/// <summary>
		/// act_index is a list here but a single int in PActPanelInfo and PActTypeItem.
		/// </summary>
		[ProtoMember(2)] public List<int> act_index = new List<int>();
	}

	[ProtoContract]
	public class PActPanelInfo
	{
		[ProtoMember(1)] public int act_index;
		/// <summary>
		/// title is a string with no initialiser, so it reads as null, not empty, when absent.
		/// </summary>
		[ProtoMember(2)] public string title;
		[ProtoMember(3)] public int reward_count;
		[ProtoMember(4)] public int priority;
	}

	[ProtoContract]
	public class PActTypeItem
	{
		[ProtoMember(1)] public int act_index;
		/// <summary>
		/// second_sub, sub_value, stop_tick and start_tick are long, while update_tick and times
		/// are int; keep each width when changing types.
		/// </summary>
		[ProtoMember(2)] public long second_sub;
		[ProtoMember(3)] public long sub_value;
		[ProtoMember(4)] public int reward_count;
		[ProtoMember(5)] public int first_type;
		[ProtoMember(6)] public int second_type;
		[ProtoMember(7)] public long stop_tick;
		[ProtoMember(8)] public int times;
		[ProtoMember(9)] public string content;
		/// <summary>
		/// Holds nested PRewardItem messages, each with its own reward_set, cond and role_id_name
		/// lists, so one activity entry can carry a deep tree.
		/// </summary>
		[ProtoMember(10)] public List<PRewardItem> reward_info = new List<PRewardItem>();
		[ProtoMember(11)] public int update_tick;
		[ProtoMember(12)] public long start_tick;
		[ProtoMember(13)] public int priority;
	}

	[ProtoContract]
	public class PRewardItem
	{
		/// <summary>
		/// draw_flag and index are ints; reward_set reuses the shared ProtoItem shape.
		/// </summary>
		[ProtoMember(1)] public int draw_flag;
		[ProtoMember(2)] public int index;
		[ProtoMember(3)] public List<ProtoItem> reward_set = new List<ProtoItem>();
		/// <summary>
		/// cond is a list of longs, and arrive and drawed are long as well, so values wider than
		/// int fit without truncation.
		/// </summary>
		[ProtoMember(4)] public List<long> cond = new List<long>();
		[ProtoMember(5)] public string content;
		[ProtoMember(6)] public List<PRoleIdName> role_id_name = new List<PRoleIdName>();
		[ProtoMember(7)] public long arrive;
		[ProtoMember(8)] public long drawed;
	}

	[ProtoContract]
	public class PRoleIdName
	{
		/// <summary>
		/// data_string and data_int64 are two separately tagged members; a message may set either,
		/// both or neither, and an unset string reads as null.
		/// </summary>
		[ProtoMember(1)] public string data_string;
		[ProtoMember(2)] public string league;
		[ProtoMember(3)] public long data_int64;
	}

	[ProtoContract]
	public class ProtoAchieveDetail
	{
		/// <summary>
		/// Repeats the type and sub_id pair at tags 1 and 2, the same tags Proto11401102 uses.
		/// </summary>
		[ProtoMember(1)] public int type;
		[ProtoMember(2)] public int sub_id;
		[ProtoMember(3)] public int progress;
		[ProtoMember(4)] public int is_done;
		[ProtoMember(5)] public int draw_status;
	}

	[ProtoContract]
	public class ProtoAIFuBenRank
	{
		[ProtoMember(1)] public int rank;
		[ProtoMember(2)] public string role_name;
		/// <summary>
		/// Member name kept as spelled; only tag 3 identifies it on the wire.
		/// </summary>
		[ProtoMember(3)] public int difficuty;
		[ProtoMember(4)] public int pass_time;
	}

	[ProtoContract]
	public class ProtoBossInfo
	{
		/// <summary>
		/// boss_id is long while boss_sort and floor are int; ProtoShusanBoss carries the same
		/// three names at different tags.
		/// </summary>
		[ProtoMember(1)] public int boss_sort;
		[ProtoMember(2)] public long boss_id;
		[ProtoMember(3)] public int floor;
		[ProtoMember(4)] public int lefttime;
		[ProtoMember(5)] public string last_role_name;
		[ProtoMember(6)] public int born_time;
		[ProtoMember(7)] public int scene_id;
		/// <summary>
		/// vec2pos is a nested ProtoCoord and is null when the boss info carries no position.
		/// </summary>
		[ProtoMember(8)] public ProtoCoord vec2pos;
	}

	[ProtoContract]
	public class ProtoWelkinRank
	{
		[ProtoMember(1)] public int rank;
		[ProtoMember(2)] public long id;
		[ProtoMember(3)] public string name;
		[ProtoMember(4)] public int score;
		[ProtoMember(5)] public int time;
	}

	[ProtoContract]
	public class ProtoAreaRecord
	{
		[ProtoMember(1)] public int pass_time;
		[ProtoMember(2)] public int type;
		[ProtoMember(3)] public int state;
		[ProtoMember(4)] public string name;
		[ProtoMember(5)] public int rank;
		[ProtoMember(6)] public int rank_change;
	}

	[ProtoContract]
	public class ProtoAreaRole
	{
		[ProtoMember(1)] public long id;
		[ProtoMember(2)] public string name;
		[ProtoMember(3)] public int force;
		[ProtoMember(4)] public int sex;
		[ProtoMember(5)] public int rank;
		[ProtoMember(6)] public int level;
		[ProtoMember(7)] public int career;
		[ProtoMember(8)] public int clothes;
		[ProtoMember(9)] public int weapon;
	}

	[ProtoContract]
	public class ProtoBaseBeastInfo
	{
		[ProtoMember(1)] public int beast_growth;
		[ProtoMember(2)] public int beast_sort;
		[ProtoMember(3)] public long beast_id;
		[ProtoMember(4)] public int beast_force;
		[ProtoMember(5)] public int action_state;
		[ProtoMember(6)] public string beast_name;
		[ProtoMember(7)] public int ability;
	}

	[ProtoContract]
	public class ProtoBeastSkill
	{
		[ProtoMember(1)] public int skill_id;
		[ProtoMember(2)] public int lock_state;
		[ProtoMember(3)] public int skill_index;
		[ProtoMember(4)] public int quality;
		[ProtoMember(5)] public int skill_level;
		[ProtoMember(6)] public int cur_exp;
	}

	[ProtoContract]
	public class ProtoBrocastRole
	{
		[ProtoMember(1)] public long role_id;
		[ProtoMember(2)] public string role_name;
	}

	[ProtoContract]
	public class ProtoBrother
	{
		[ProtoMember(1)] public long role_id;
		[ProtoMember(2)] public int emotion;
		[ProtoMember(3)] public string role_name;
		[ProtoMember(4)] public int role_level;
		[ProtoMember(5)] public int role_career;
		[ProtoMember(6)] public int online;
	}

	[ProtoContract]
	public class ProtoBrotherTask
	{
		[ProtoMember(1)] public int task_id;
		[ProtoMember(2)] public List<int> finished_player = new List<int>();
		[ProtoMember(3)] public int finished_num;
	}

	[ProtoContract]
	public class ProtoChatInfo
	{
		[ProtoMember(1)] public int channel;
		[ProtoMember(2)] public string name;
		[ProtoMember(3)] public int time;
		[ProtoMember(4)] public int sex;
		[ProtoMember(5)] public int career;
	}

	[ProtoContract]
	public class ProtoCoord
	{
		/// <summary>
		/// Two floats, each written as a fixed 32-bit value; switching either to int or double
		/// changes its wire type and breaks decoding on the other side.
		/// </summary>
		[ProtoMember(1)] public float pixel_x;
		[ProtoMember(2)] public float pixel_y;
	}

	[ProtoContract]
	public class ProtoCustomerSVCRecord
	{
		[ProtoMember(1)] public int record_type;
		[ProtoMember(2)] public string content;
		[ProtoMember(3)] public string replay_content;
		[ProtoMember(4)] public int record_status;
		[ProtoMember(5)] public int record_id;
		[ProtoMember(6)] public int send_tick;
		[ProtoMember(7)] public string title;
		[ProtoMember(8)] public int last_evaluate;
	}

	[ProtoContract]
	public class ProtoDailyRecord
	{
		/// <summary>
		/// ProtoDailyRecord is the entry type of Proto81401407's list; all five of its members are
		/// int.
		/// </summary>
		[ProtoMember(1)] public int id;
		[ProtoMember(2)] public int curr_value;
		[ProtoMember(3)] public int value;
		[ProtoMember(4)] public int has_reward;
		[ProtoMember(5)] public int is_over;
	}

	[ProtoContract]
	public class ProtoDivineRecord
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public long role_id;
		[ProtoMember(3)] public string role_name;
	}

	[ProtoContract]
	public class ProtoEquip
	{
		/// <summary>
		/// Nests three levels deep: base_polish holds ProtoEquipPolishStruct values, which hold
		/// lists of ProtoEquipPolishAttrInfo. Each nested single member is null when not sent,
		/// while the lists start empty.
		/// </summary>
		[ProtoMember(1)] public ProtoEquipBasePolish base_polish;
		[ProtoMember(2)] public ProtoEquipPolishStruct extras_attr;
		[ProtoMember(3)] public int refine_level;
	}

	[ProtoContract]
	public class ProtoEquipBasePolish
	{
		[ProtoMember(1)] public int process_value;
		[ProtoMember(2)] public ProtoEquipPolishStruct cur_polish_info;
		[ProtoMember(3)] public ProtoEquipPolishStruct single_polish_info;
		/// <summary>
		/// batch_polish_info is a list of whole polish structs, whereas cur_polish_info and
		/// single_polish_info hold one each.
		/// </summary>
		[ProtoMember(4)] public List<ProtoEquipPolishStruct> batch_polish_info = new List<ProtoEquipPolishStruct>();
	}

	[ProtoContract]
	public class ProtoEquipPolishAttrInfo
	{
		[ProtoMember(1)] public int attr_type;
		[ProtoMember(2)] public int color;
		[ProtoMember(3)] public int cur_value;
		[ProtoMember(4)] public int lock_index;
		[ProtoMember(5)] public int max_value;
	}

	[ProtoContract]
	public class ProtoEquipPolishStruct
	{
		[ProtoMember(1)] public List<ProtoEquipPolishAttrInfo> equip_polish_info = new List<ProtoEquipPolishAttrInfo>();
	}

	[ProtoContract]
	public class ProtoExpRestore
	{
		[ProtoMember(1)] public int activity_id;
		/// <summary>
		/// need_money is a double, encoded as a fixed 64-bit value unlike the varint ints beside
		/// it; its type must stay double to match the peer.
		/// </summary>
		[ProtoMember(2)] public double need_money;
		[ProtoMember(3)] public int total_exp;
		[ProtoMember(4)] public int free_exp;
		[ProtoMember(5)] public int restore_count;
	}

	[ProtoContract]
	public class ProtoFBReadyInfo
	{
		[ProtoMember(1)] public long role_id;
		/// <summary>
		/// A bool is a varint of 0 or 1; false is the default and is not written under
		/// protobuf-net's default handling.
		/// </summary>
		[ProtoMember(2)] public bool is_ready;
	}

	[ProtoContract]
	public class ProtoFBUseTimes
	{
		/// <summary>
		/// use_times comes before role_id here, the reverse of ProtoFBReadyInfo, where role_id is
		/// tag 1.
		/// </summary>
		[ProtoMember(1)] public int use_times;
		[ProtoMember(2)] public long role_id;
	}

	[ProtoContract]
	public class ProtoFECarItem
	{
		[ProtoMember(1)] public string name;
		/// <summary>
		/// x and y are ints, unlike the float pixel_x and pixel_y of ProtoCoord but like the int
		/// pixel_x and pixel_y of ProtoLWarItem.
		/// </summary>
		[ProtoMember(2)] public int x;
		[ProtoMember(3)] public int y;
		[ProtoMember(4)] public int id;
		[ProtoMember(5)] public int type;
	}

	[ProtoContract]
	public class ProtoFashionTipInfo
	{
		[ProtoMember(1)] public int fashion_id;
		[ProtoMember(2)] public int fashion_force;
		[ProtoMember(3)] public long left_sec;
	}

	[ProtoContract]
	public class ProtoFightInfo
	{
		[ProtoMember(1)] public int type;
	}

	[ProtoContract]
	public class ProtoHookDetail
	{
		[ProtoMember(1)] public int auto_drug_blood;
		[ProtoMember(2)] public int auto_drug_magic;
		[ProtoMember(3)] public int auto_buy_drug;
		[ProtoMember(4)] public int relive_type;
	}

	[ProtoContract]
	public class ProtoItem
	{
		/// <summary>
		/// ProtoItem is the shared item shape carried by the item lists of several messages; id and
		/// amount are long, while bind and index are int.
		/// </summary>
		[ProtoMember(1)] public long id;
		[ProtoMember(2)] public int bind;
		[ProtoMember(3)] public long amount;
		[ProtoMember(4)] public int index;
		/// <summary>
		/// equipment is null unless the item arrives with equipment data attached.
		/// </summary>
		[ProtoMember(5)] public ProtoEquip equipment;
	}

	[ProtoContract]
	public class ProtoItemTips
	{
		[ProtoMember(1)] public long item_id;
		/// <summary>
		/// msg is raw bytes with no initialiser: it is null when absent, and protobuf-net hands it
		/// over without interpreting it.
		/// </summary>
		[ProtoMember(2)] public byte[] msg;
		[ProtoMember(3)] public int type;
		[ProtoMember(4)] public int item_num;
		[ProtoMember(5)] public int color;
		[ProtoMember(6)] public string item_name;
	}

	[ProtoContract]
	public class ProtoKiller
	{
		[ProtoMember(1)] public string role_name;
		[ProtoMember(2)] public int role_level;
		[ProtoMember(3)] public int kill_time;
	}

	[ProtoContract]
	public class ProtoLTItem
	{
		[ProtoMember(1)] public int mid;
		[ProtoMember(2)] public int finish_num;
		[ProtoMember(3)] public int need_num;
		[ProtoMember(4)] public int tid;
	}

	[ProtoContract]
	public class ProtoLWarItem
	{
		[ProtoMember(1)] public long item_rank;
		[ProtoMember(2)] public string item_name;
		[ProtoMember(3)] public int pixel_x;
		[ProtoMember(4)] public int pixel_y;
		[ProtoMember(5)] public int item_resource;
		[ProtoMember(6)] public long league_id;
	}

	[ProtoContract]
	public class ProtoLeagueItem
	{
		[ProtoMember(1)] public int rank_index;
		/// <summary>
		/// league_index is long here and in ProtoSyncLeague, while rank_index is int.
		/// </summary>
		[ProtoMember(2)] public long league_index;
		[ProtoMember(3)] public string league_name;
		[ProtoMember(4)] public int league_lvl;
		[ProtoMember(5)] public int current_count;
		[ProtoMember(6)] public int league_force;
		[ProtoMember(7)] public string league_leader;
		[ProtoMember(8)] public int apply_flag;
	}

	[ProtoContract]
	public class ProtoLeagueShop
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int buy_num;
	}

	[ProtoContract]
	public class ProtoLvlReward
	{
		/// <summary>
		/// Fills Proto51401451's rewards_info; each entry has its own item list, which is empty
		/// when the level has no items.
		/// </summary>
		[ProtoMember(1)] public int level;
		[ProtoMember(2)] public List<ProtoItem> items = new List<ProtoItem>();
		[ProtoMember(3)] public int validate;
	}

	[ProtoContract]
	public class ProtoMailInfo
	{
		[ProtoMember(1)] public int has_read;
		[ProtoMember(2)] public int has_attach;
		[ProtoMember(3)] public long mail_id;
		[ProtoMember(4)] public int left_minute;
		[ProtoMember(5)] public int mail_time;
		[ProtoMember(6)] public int mail_type;
		[ProtoMember(7)] public string role_name;
		[ProtoMember(8)] public string mail_title;
	}

	[ProtoContract]
	public class ProtoMallItem
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int cur_price;
	}

	[ProtoContract]
	public class ProtoMoney
	{
		/// <summary>
		/// Has just two int members; Proto51401201 is the message shown carrying it.
		/// </summary>
		[ProtoMember(1)] public int bind_copper;
		[ProtoMember(2)] public int copper;
	}

	[ProtoContract]
	public class ProtoMonster
	{
		[ProtoMember(1)] public int left_amount;
		[ProtoMember(2)] public int sort;
		[ProtoMember(3)] public int total_amount;
	}

	[ProtoContract]
	public class ProtoPackageItem
	{
		/// <summary>
		/// item_id is long here, as in ProtoItemTips, though ProtoMallItem and ProtoShopItem use
		/// int item ids.
		/// </summary>
		[ProtoMember(1)] public long item_id;
		[ProtoMember(2)] public int item_index;
		[ProtoMember(3)] public int item_type;
	}

	[ProtoContract]
	public class ProtoPairObj
	{
		[ProtoMember(1)] public int obj_value;
		[ProtoMember(2)] public int obj_id;
	}

	[ProtoContract]
	public class ProtoPanicItem
	{
		[ProtoMember(1)] public int left_amount;
		[ProtoMember(2)] public int org_price;
		/// <summary>
		/// price is a double, fixed 64-bit on the wire, while org_price beside it is an int varint;
		/// the two must not be swapped in type.
		/// </summary>
		[ProtoMember(3)] public double price;
		[ProtoMember(4)] public int left_buy_times;
		[ProtoMember(5)] public int item_id;
		[ProtoMember(6)] public int item_bind;
	}

	[ProtoContract]
	public class ProtoPeakWarRank
	{
		[ProtoMember(1)] public int rank;
		[ProtoMember(2)] public long role_id;
		[ProtoMember(3)] public string role_name;
		[ProtoMember(4)] public int kill_amount;
		[ProtoMember(5)] public int floor;
		[ProtoMember(6)] public int exploit;
	}

	[ProtoContract]
	public class ProtoRankRecord
	{
		[ProtoMember(1)] public int cur_rank;
		[ProtoMember(2)] public int rank_value;
		[ProtoMember(3)] public int additional_id;
	}

	[ProtoContract]
	public class ProtoRechargeExtraAwarder
	{
		/// <summary>
		/// role_shape is an empty contract, so when present it reads as a ProtoRoleShape instance
		/// with nothing in it, and it is null when absent.
		/// </summary>
		[ProtoMember(1)] public ProtoRoleShape role_shape;
	}

	[ProtoContract]
	public class ProtoRechargeRank
	{
		[ProtoMember(1)] public string role_name;
		[ProtoMember(2)] public int recharge;
	}

	[ProtoContract]
	public class ProtoRefineSuit
	{
	}

	[ProtoContract]
	public class ProtoRoleInfo
	{
		[ProtoMember(1)] public long role_id;
		[ProtoMember(2)] public string role_name;
		[ProtoMember(3)] public int role_level;
		[ProtoMember(4)] public int role_sex;
		[ProtoMember(5)] public int role_career;
	}

	[ProtoContract]
	public class ProtoRoleShape
	{
	}

	[ProtoContract]
	public class ProtoRpmRoleInfo
	{
		[ProtoMember(1)] public long role_id;
		[ProtoMember(2)] public string role_name;
		[ProtoMember(3)] public int level;
		[ProtoMember(4)] public int career;
		[ProtoMember(5)] public int force;
	}

	[ProtoContract]
	public class ProtoScriptChapter
	{
		[ProtoMember(1)] public int is_passed;
		[ProtoMember(2)] public int first_id;
		[ProtoMember(3)] public string first_name;
		[ProtoMember(4)] public int is_started;
		[ProtoMember(5)] public int best_tick;
		[ProtoMember(6)] public int start_level;
	}

	[ProtoContract]
	public class ProtoScriptInfo
	{
		[ProtoMember(1)] public int script_sort;
		[ProtoMember(2)] public int left_times;
		[ProtoMember(3)] public int star_level;
		[ProtoMember(4)] public int is_pass;
		[ProtoMember(5)] public int left_buy_times;
		[ProtoMember(6)] public int is_open;
	}

	[ProtoContract]
	public class ProtoShopItem
	{
		/// <summary>
		/// Entry type of Proto51401601's item_list; its eleven members are all int apart from
		/// need_item.
		/// </summary>
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int money_type;
		[ProtoMember(3)] public int cur_money;
		[ProtoMember(4)] public int item_type;
		[ProtoMember(5)] public int total_amount;
		[ProtoMember(6)] public int bind_status;
		[ProtoMember(7)] public int item_pos;
		[ProtoMember(8)] public int ai_script_score;
		[ProtoMember(9)] public int exploit;
		[ProtoMember(10)] public int buyed_amount;
		/// <summary>
		/// need_item pairs an obj_id with an obj_value per entry through ProtoPairObj; an item with
		/// no needs reads as an empty list.
		/// </summary>
		[ProtoMember(11)] public List<ProtoPairObj> need_item = new List<ProtoPairObj>();
	}

	[ProtoContract]
	public class ProtoShoutDetail
	{
		[ProtoMember(1)] public int parse_type;
		[ProtoMember(2)] public int single_value;
		[ProtoMember(3)] public int single_id;
		[ProtoMember(4)] public string single_content;
		/// <summary>
		/// role_info and item_tips are nested and null when absent; parse_type sits beside them as
		/// a plain int.
		/// </summary>
		[ProtoMember(5)] public ProtoBrocastRole role_info;
		[ProtoMember(6)] public ProtoItemTips item_tips;
	}

	[ProtoContract]
	public class ProtoShusanBoss
	{
		[ProtoMember(1)] public long boss_id;
		[ProtoMember(2)] public int born_time;
		[ProtoMember(3)] public int boss_sort;
		[ProtoMember(4)] public int floor;
		/// <summary>
		/// aim_role is a nested ProtoRoleInfo, null when not sent.
		/// </summary>
		[ProtoMember(5)] public ProtoRoleInfo aim_role;
	}

	/// <summary>
	/// ProtoSkill, ProtoSkillCombine, ProtoRoleShape, ProtoRefineSuit and MailAttach all declare no
	/// members; adding one means choosing a tag that matches the peer's.
	/// </summary>
	[ProtoContract]
	public class ProtoSkill
	{
	}

	[ProtoContract]
	public class ProtoSkillCombine
	{
	}

	[ProtoContract]
	public class ProtoSuit
	{
		[ProtoMember(1)] public int color;
		[ProtoMember(2)] public int count;
		[ProtoMember(3)] public int is_active;
		[ProtoMember(4)] public int level;
		[ProtoMember(5)] public int suit_type;
	}

	[ProtoContract]
	public class ProtoSyncLeague
	{
		[ProtoMember(1)] public long league_index;
		[ProtoMember(2)] public string league_name;
	}

	[ProtoContract]
	public class ProtoTeamer
	{
		[ProtoMember(1)] public string role_name;
		[ProtoMember(2)] public int role_level;
		[ProtoMember(3)] public int role_force;
		[ProtoMember(4)] public long role_id;
	}

	[ProtoContract]
	public class ProtoWarItem
	{
		/// <summary>
		/// league_set is the only member, a list of ProtoSyncLeague entries that is empty when none
		/// arrive.
		/// </summary>
		[ProtoMember(1)] public List<ProtoSyncLeague> league_set = new List<ProtoSyncLeague>();
	}

	[ProtoContract]
	public class ProtoWeddingIcon
	{
		/// <summary>
		/// Both members are strings, null when not sent.
		/// </summary>
		[ProtoMember(1)] public string wedding_req_name;
		[ProtoMember(2)] public string wedding_partner_name;
	}

	[ProtoContract]
	public class ProtoWorldBossRank
	{
		[ProtoMember(1)] public int rank;
		[ProtoMember(2)] public string role_name;
		[ProtoMember(3)] public int score;
		[ProtoMember(4)] public long role_id;
	}
}
