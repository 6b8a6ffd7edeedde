// The Proto messages of family 0101 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto10101003 : ICmd
	{
		[ProtoMember(1)] public int rank;
		public int getTypeId() { return 10101003; }
	}

	[ProtoContract]
	public class Proto10101201 : ICmd
	{
		/// <summary>
		/// Proto10101201, 202 and 203 share one form, an int team_script at tag 1, and differ only
		/// in type id.
		/// </summary>
		[ProtoMember(1)] public int team_script;
		public int getTypeId() { return 10101201; }
	}

	[ProtoContract]
	public class Proto10101202 : ICmd
	{
		[ProtoMember(1)] public int team_script;
		public int getTypeId() { return 10101202; }
	}

	[ProtoContract]
	public class Proto10101203 : ICmd
	{
		[ProtoMember(1)] public int team_script;
		public int getTypeId() { return 10101203; }
	}

	[ProtoContract]
	public class Proto50101202 : ICmd
	{
		/// <summary>
		/// Proto50101202 sits among the requests; declaration order has no effect, only the type id
		/// and the tags count.
		/// </summary>
		[ProtoMember(1)] public List<ProtoAIFuBenRank> rank_list = new List<ProtoAIFuBenRank>();
		public int getTypeId() { return 50101202; }
	}

	[ProtoContract]
	public class Proto10101204 : ICmd
	{
		/// <summary>
		/// script_sort keeps tag 1, as the same-named field of Proto10100414 does.
		/// </summary>
		[ProtoMember(1)] public int script_sort;
		public int getTypeId() { return 10101204; }
	}

	[ProtoContract]
	public class Proto10101302 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		/// <summary>
		/// item_id then item_num, at tags 1 and 2; compare Proto10100804, which puts item_num at
		/// tag 3 after item_index.
		/// </summary>
		[ProtoMember(2)] public int item_num;
		public int getTypeId() { return 10101302; }
	}

	[ProtoContract]
	public class Proto10101403 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 10101403; }
	}

	[ProtoContract]
	public class Proto10101606 : ICmd
	{
		/// <summary>
		/// Proto10101606 sends one int type, while the answer Proto50101606 has type at tag 2.
		/// </summary>
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 10101606; }
	}

	[ProtoContract]
	public class Proto10101607 : ICmd
	{
		[ProtoMember(1)] public int shop_type;
		[ProtoMember(2)] public int item_id;
		[ProtoMember(3)] public int buy_amount;
		[ProtoMember(4)] public int pay_type;
		public int getTypeId() { return 10101607; }
	}

	[ProtoContract]
	public class Proto10101604 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		public int getTypeId() { return 10101604; }
	}

	[ProtoContract]
	public class Proto10101701 : ICmd
	{
		[ProtoMember(1)] public int will;
		public int getTypeId() { return 10101701; }
	}

	[ProtoContract]
	public class Proto10101703 : ICmd
	{
		/// <summary>
		/// new_promise is a string; a null value is left out of the encoded body.
		/// </summary>
		[ProtoMember(1)] public string new_promise;
		public int getTypeId() { return 10101703; }
	}

	[ProtoContract]
	public class Proto10101708 : ICmd
	{
		[ProtoMember(1)] public int index;
		public int getTypeId() { return 10101708; }
	}

	[ProtoContract]
	public class Proto50101001 : ICmd
	{
		[ProtoMember(1)] public int rank;
		[ProtoMember(2)] public int force;
		[ProtoMember(3)] public int sex;
		[ProtoMember(4)] public int left_times;
		/// <summary>
		/// left_cool_time and next_time are plain ints; their units are not fixed by this type.
		/// </summary>
		[ProtoMember(5)] public int left_cool_time;
		[ProtoMember(6)] public int anima;
		[ProtoMember(7)] public int money;
		[ProtoMember(8)] public int next_time;
		[ProtoMember(9)] public int have_reward;
		/// <summary>
		/// area_role and area_record are distinct repeated fields at tags 10 and 11. Each decodes
		/// into its own list, created empty here.
		/// </summary>
		[ProtoMember(10)] public List<ProtoAreaRole> area_role = new List<ProtoAreaRole>();
		[ProtoMember(11)] public List<ProtoAreaRecord> area_record = new List<ProtoAreaRecord>();
		public int getTypeId() { return 50101001; }
	}

	[ProtoContract]
	public class Proto50101002 : ICmd
	{
		[ProtoMember(1)] public int last_rank;
		[ProtoMember(2)] public int add_anima;
		[ProtoMember(3)] public int add_copper;
		public int getTypeId() { return 50101002; }
	}

	[ProtoContract]
	public class Proto50101004 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		public int getTypeId() { return 50101004; }
	}

	[ProtoContract]
	public class Proto50101006 : ICmd
	{
		[ProtoMember(1)] public int money;
		public int getTypeId() { return 50101006; }
	}

	[ProtoContract]
	public class Proto50101101 : ICmd
	{
		[ProtoMember(1)] public List<ProtoRechargeRank> rank_list = new List<ProtoRechargeRank>();
		/// <summary>
		/// extra_awarder is a single nested message with no initializer, so it stays null when the
		/// answer carries none; callers must check it before use.
		/// </summary>
		[ProtoMember(2)] public ProtoRechargeExtraAwarder extra_awarder;
		public int getTypeId() { return 50101101; }
	}

	[ProtoContract]
	public class Proto50101201 : ICmd
	{
		/// <summary>
		/// Fifteen fields at tags 1 to 15, in best, current, history and last groups; the tags, not
		/// these spellings, decide decoding.
		/// </summary>
		[ProtoMember(1)] public int best_difficuty;
		[ProtoMember(2)] public int best_pass_time;
		[ProtoMember(3)] public string best_role_name;
		[ProtoMember(4)] public int current_pass_time;
		[ProtoMember(5)] public int current_rank_pos;
		[ProtoMember(6)] public int current_difficuty;
		[ProtoMember(7)] public int history_difficuty;
		[ProtoMember(8)] public int history_pass_time;
		[ProtoMember(9)] public int history_rank_pos;
		[ProtoMember(10)] public int current_script_type;
		[ProtoMember(11)] public int has_award;
		[ProtoMember(12)] public int team_script;
		[ProtoMember(13)] public int last_difficuty;
		[ProtoMember(14)] public int last_pass_time;
		[ProtoMember(15)] public int last_rank;
		public int getTypeId() { return 50101201; }
	}

	[ProtoContract]
	public class Proto50101301 : ICmd
	{
		/// <summary>
		/// left_activity_tick is an int, unlike the long wedding_tick of Proto50101407.
		/// </summary>
		[ProtoMember(1)] public int left_activity_tick;
		/// <summary>
		/// shop_list holds nested ProtoPanicItem entries, one per item on the wire.
		/// </summary>
		[ProtoMember(2)] public List<ProtoPanicItem> shop_list = new List<ProtoPanicItem>();
		public int getTypeId() { return 50101301; }
	}

	[ProtoContract]
	public class Proto50101407 : ICmd
	{
		[ProtoMember(1)] public long partner_id;
		[ProtoMember(2)] public int left_script_times;
		[ProtoMember(3)] public int keepsake_id;
		[ProtoMember(4)] public int keepsake_level;
		/// <summary>
		/// keepsake_progress and wedding_tick are longs, sent as 64-bit varints, while the other
		/// counters are 32-bit ints.
		/// </summary>
		[ProtoMember(5)] public long keepsake_progress;
		[ProtoMember(6)] public int intimacy;
		[ProtoMember(7)] public int label_id;
		[ProtoMember(8)] public int partner_career;
		[ProtoMember(9)] public long wedding_tick;
		[ProtoMember(10)] public string partner_name;
		/// <summary>
		/// left_day_times at tag 11 is separate from left_script_times at tag 2.
		/// </summary>
		[ProtoMember(11)] public int left_day_times;
		public int getTypeId() { return 50101407; }
	}

	[ProtoContract]
	public class Proto50101603 : ICmd
	{
		/// <summary>
		/// Two strings and an int; a string absent from the bytes decodes as null, not as an empty
		/// string.
		/// </summary>
		[ProtoMember(1)] public string occupy_league_name;
		[ProtoMember(2)] public string occupy_leader_name;
		[ProtoMember(3)] public int activity_state;
		public int getTypeId() { return 50101603; }
	}

	[ProtoContract]
	public class Proto50101604 : ICmd
	{
		/// <summary>
		/// league_list is tag 1 here, while Proto50100633 holds the same element type as league_set
		/// at tag 3.
		/// </summary>
		[ProtoMember(1)] public List<ProtoLeagueItem> league_list = new List<ProtoLeagueItem>();
		public int getTypeId() { return 50101604; }
	}

	[ProtoContract]
	public class Proto50101606 : ICmd
	{
		/// <summary>
		/// The shop answer puts item_list before type: the list at tag 1, type at tag 2.
		/// </summary>
		[ProtoMember(1)] public List<ProtoShopItem> item_list = new List<ProtoShopItem>();
		[ProtoMember(2)] public int type;
		public int getTypeId() { return 50101606; }
	}

	[ProtoContract]
	public class Proto50101607 : ICmd
	{
		[ProtoMember(1)] public int type;
		/// <summary>
		/// updated_item is one nested ProtoShopItem, null when absent from the bytes.
		/// </summary>
		[ProtoMember(2)] public ProtoShopItem updated_item;
		public int getTypeId() { return 50101607; }
	}

	[ProtoContract]
	public class Proto50101702 : ICmd
	{
		[ProtoMember(1)] public List<ProtoBrother> brother_list = new List<ProtoBrother>();
		[ProtoMember(2)] public int level;
		[ProtoMember(3)] public string promise;
		[ProtoMember(4)] public int total_emotion;
		public int getTypeId() { return 50101702; }
	}

	[ProtoContract]
	public class Proto50101707 : ICmd
	{
		/// <summary>
		/// reward_index is a repeated int; its entries are varints, kept in the order they arrive.
		/// </summary>
		[ProtoMember(1)] public List<int> reward_index = new List<int>();
		[ProtoMember(2)] public int score;
		/// <summary>
		/// name_list and brother_task are separate lists; nothing here keeps their lengths equal.
		/// </summary>
		[ProtoMember(3)] public List<string> name_list = new List<string>();
		[ProtoMember(4)] public List<ProtoBrotherTask> brother_task = new List<ProtoBrotherTask>();
		public int getTypeId() { return 50101707; }
	}

	[ProtoContract]
	public class Proto80101102 : ICmd
	{
		/// <summary>
		/// This class has no members, so only the type id carries meaning.
		/// </summary>
		public int getTypeId() { return 80101102; }
	}

	[ProtoContract]
	public class Proto80101401 : ICmd
	{
		/// <summary>
		/// Proto80101401 and Proto80101409 have the same single field at tag 1 and differ only in
		/// type id.
		/// </summary>
		[ProtoMember(1)] public int partner_career_1;
		public int getTypeId() { return 80101401; }
	}

	[ProtoContract]
	public class Proto80101409 : ICmd
	{
		[ProtoMember(1)] public int partner_career_1;
		public int getTypeId() { return 80101409; }
	}
}
