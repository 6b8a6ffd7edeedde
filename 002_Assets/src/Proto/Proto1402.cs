// The Proto messages of family 1402 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	/// <summary>
	/// Each request below holds only ints and longs, so a field the caller leaves at zero is not
	/// written and the peer reads it as zero.
	/// </summary>
	[ProtoContract]
	public class Proto11402101 : ICmd
	{
		[ProtoMember(1)] public int activity_id;
		public int getTypeId() { return 11402101; }
	}

	[ProtoContract]
	public class Proto11402102 : ICmd
	{
		[ProtoMember(1)] public int type;
		/// <summary>
		/// activity_id is tag 2 here but tag 1 in Proto11402101; each message numbers its own
		/// members, so a field copied between them must keep its own tag.
		/// </summary>
		[ProtoMember(2)] public int activity_id;
		public int getTypeId() { return 11402102; }
	}

	[ProtoContract]
	public class Proto11402103 : ICmd
	{
		[ProtoMember(1)] public int buy_type;
		[ProtoMember(2)] public int activity_id;
		public int getTypeId() { return 11402103; }
	}

	[ProtoContract]
	public class Proto11402104 : ICmd
	{
		[ProtoMember(1)] public int draw_times;
		[ProtoMember(2)] public int activity_id;
		public int getTypeId() { return 11402104; }
	}

	[ProtoContract]
	public class Proto11402201 : ICmd
	{
		[ProtoMember(1)] public int practice_type;
		public int getTypeId() { return 11402201; }
	}

	[ProtoContract]
	public class Proto11402202 : ICmd
	{
		[ProtoMember(1)] public int direct_type;
		public int getTypeId() { return 11402202; }
	}

	[ProtoContract]
	public class Proto11402204 : ICmd
	{
		/// <summary>
		/// god_num is sent as tag 1 here, while the answers carry it at tag 2.
		/// </summary>
		[ProtoMember(1)] public int god_num;
		public int getTypeId() { return 11402204; }
	}

	[ProtoContract]
	public class Proto11402303 : ICmd
	{
		/// <summary>
		/// role_id is a 64-bit long; storing it in an int would cut off values above int.MaxValue.
		/// </summary>
		[ProtoMember(1)] public long role_id;
		[ProtoMember(2)] public int amount;
		public int getTypeId() { return 11402303; }
	}

	[ProtoContract]
	public class Proto11402401 : ICmd
	{
		[ProtoMember(1)] public long role_id;
		public int getTypeId() { return 11402401; }
	}

	[ProtoContract]
	public class Proto11402402 : ICmd
	{
		/// <summary>
		/// Field name kept as spelled; only tag 1 reaches the wire.
		/// </summary>
		[ProtoMember(1)] public int respone_type;
		[ProtoMember(2)] public long role_id;
		public int getTypeId() { return 11402402; }
	}

	[ProtoContract]
	public class Proto11402403 : ICmd
	{
		/// <summary>
		/// Proto11402403 and Proto11402404 share the same three tags and types, as do their answers
		/// 51402403 and 51402404; only getTypeId differs between them.
		/// </summary>
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int pack_index;
		[ProtoMember(3)] public int item_amount;
		public int getTypeId() { return 11402403; }
	}

	[ProtoContract]
	public class Proto11402404 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int pack_index;
		[ProtoMember(3)] public int item_amount;
		public int getTypeId() { return 11402404; }
	}

	[ProtoContract]
	public class Proto51402101 : ICmd
	{
		/// <summary>
		/// These ticks are int, unlike the long ticks of Proto51401803; the type must match what
		/// the peer encodes, or values beyond int range would not fit.
		/// </summary>
		[ProtoMember(1)] public int begin_tick;
		[ProtoMember(2)] public int end_tick;
		[ProtoMember(3)] public int left_activity_tick;
		/// <summary>
		/// Like every repeated member here, it starts as an empty list, so an answer with no items
		/// reads as empty, never null.
		/// </summary>
		[ProtoMember(4)] public List<ProtoItem> item_list = new List<ProtoItem>();
		[ProtoMember(5)] public int prize_pool;
		[ProtoMember(6)] public int gold_times;
		[ProtoMember(7)] public int rank;
		[ProtoMember(8)] public int score;
		[ProtoMember(9)] public int used_gold;
		[ProtoMember(10)] public int left_free_times;
		[ProtoMember(11)] public int left_free_tick;
		[ProtoMember(12)] public int attend_score;
		[ProtoMember(13)] public int per_gold;
		/// <summary>
		/// state sits at tag 14 after per_gold; all fourteen members of this message are int apart
		/// from item_list.
		/// </summary>
		[ProtoMember(14)] public int state;
		public int getTypeId() { return 51402101; }
	}

	[ProtoContract]
	public class Proto51402102 : ICmd
	{
		[ProtoMember(1)] public int award_gold;
		/// <summary>
		/// award_item has no initialiser and is null when the answer carries no item, while
		/// award_gold then reads as zero.
		/// </summary>
		[ProtoMember(2)] public ProtoItem award_item;
		[ProtoMember(3)] public int type;
		public int getTypeId() { return 51402102; }
	}

	[ProtoContract]
	public class Proto51402104 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> award_item_list = new List<ProtoItem>();
		public int getTypeId() { return 51402104; }
	}

	[ProtoContract]
	public class Proto51402201 : ICmd
	{
		/// <summary>
		/// These are two separate repeated int fields; nothing in the contract ties their lengths
		/// together, so a reader that indexes both should check each count.
		/// </summary>
		[ProtoMember(1)] public List<int> cloud_type_vc = new List<int>();
		[ProtoMember(2)] public List<int> cloud_vc = new List<int>();
		public int getTypeId() { return 51402201; }
	}

	[ProtoContract]
	public class Proto51402203 : ICmd
	{
		[ProtoMember(1)] public int nimbus_num;
		/// <summary>
		/// nimbus_num and god_num lead at tags 1 and 2 in Proto51402203, 51402204 and 51402205
		/// alike.
		/// </summary>
		[ProtoMember(2)] public int god_num;
		[ProtoMember(3)] public int next_gold_cost;
		[ProtoMember(4)] public int copper_times;
		public int getTypeId() { return 51402203; }
	}

	[ProtoContract]
	public class Proto51402204 : ICmd
	{
		[ProtoMember(1)] public int nimbus_num;
		[ProtoMember(2)] public int god_num;
		public int getTypeId() { return 51402204; }
	}

	[ProtoContract]
	public class Proto51402205 : ICmd
	{
		[ProtoMember(1)] public int nimbus_num;
		[ProtoMember(2)] public int god_num;
		[ProtoMember(3)] public int copper_cost;
		[ProtoMember(4)] public int gold_cost;
		[ProtoMember(5)] public int high_direct_cost;
		[ProtoMember(6)] public int god_direct_cost;
		[ProtoMember(7)] public int copper_times;
		/// <summary>
		/// The same two lists reappear here at tags 8 and 9, after seven int members; Proto51402201
		/// has them at tags 1 and 2.
		/// </summary>
		[ProtoMember(8)] public List<int> cloud_type_vc = new List<int>();
		[ProtoMember(9)] public List<int> cloud_vc = new List<int>();
		public int getTypeId() { return 51402205; }
	}

	[ProtoContract]
	public class Proto51402301 : ICmd
	{
		/// <summary>
		/// Twenty-three int members are tagged 1 to 23 with no gaps; a new member needs tag 24 or
		/// above so that existing tags keep their meaning.
		/// </summary>
		[ProtoMember(1)] public int cur_step;
		[ProtoMember(2)] public int cur_realm;
		[ProtoMember(3)] public int total_blood;
		[ProtoMember(4)] public int total_defence;
		[ProtoMember(5)] public int total_crit;
		[ProtoMember(6)] public int total_toughness;
		[ProtoMember(7)] public int total_hit;
		[ProtoMember(8)] public int total_avoid;
		[ProtoMember(9)] public int total_attack;
		[ProtoMember(10)] public int cur_blood;
		[ProtoMember(11)] public int cur_defence;
		[ProtoMember(12)] public int cur_crit;
		[ProtoMember(13)] public int cur_toughness;
		[ProtoMember(14)] public int cur_hit;
		[ProtoMember(15)] public int cur_avoid;
		[ProtoMember(16)] public int cur_attack;
		[ProtoMember(17)] public int cur_property;
		[ProtoMember(18)] public int next_xianqi;
		[ProtoMember(19)] public int need_lvl;
		[ProtoMember(20)] public int cur_level;
		[ProtoMember(21)] public int next_lingqi;
		[ProtoMember(22)] public int cur_lingqi;
		[ProtoMember(23)] public int cur_xianqi;
		public int getTypeId() { return 51402301; }
	}

	[ProtoContract]
	public class Proto51402402 : ICmd
	{
		[ProtoMember(1)] public int condition;
		public int getTypeId() { return 51402402; }
	}

	[ProtoContract]
	public class Proto51402403 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 51402403; }
	}

	[ProtoContract]
	public class Proto51402404 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 51402404; }
	}

	[ProtoContract]
	public class Proto51402703 : ICmd
	{
		/// <summary>
		/// Proto51402703, 51402704 and 51402705 all carry cultivation, but at tags 1, 3 and 4
		/// respectively.
		/// </summary>
		[ProtoMember(1)] public int cultivation;
		[ProtoMember(2)] public int extra_exp;
		[ProtoMember(3)] public int left_times;
		public int getTypeId() { return 51402703; }
	}

	[ProtoContract]
	public class Proto51402704 : ICmd
	{
		[ProtoMember(1)] public int need_exp;
		[ProtoMember(2)] public int extra_exp;
		[ProtoMember(3)] public int cultivation;
		[ProtoMember(4)] public int get_cultivation;
		[ProtoMember(5)] public int copper;
		[ProtoMember(6)] public int left_times;
		/// <summary>
		/// Item_list is capitalised, unlike its neighbours; only tag 7 matters on the wire, and its
		/// entries are ProtoMallItem, not ProtoItem.
		/// </summary>
		[ProtoMember(7)] public List<ProtoMallItem> Item_list = new List<ProtoMallItem>();
		[ProtoMember(8)] public int gold;
		public int getTypeId() { return 51402704; }
	}

	[ProtoContract]
	public class Proto51402705 : ICmd
	{
		[ProtoMember(1)] public int flag;
		[ProtoMember(2)] public int get_cultivation;
		[ProtoMember(3)] public int gold;
		[ProtoMember(4)] public int cultivation;
		public int getTypeId() { return 51402705; }
	}
}
