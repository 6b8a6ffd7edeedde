// The Proto messages of family 1401 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	/// <summary>
	/// Every contract here is a protobuf-net message whose getTypeId value matches its class name.
	/// The ProtoMember numbers fix the wire layout, not the field names or their order, so
	/// renumbering a member breaks exchange with the other side.
	/// </summary>
	[ProtoContract]
	public class Proto11401102 : ICmd
	{
		/// <summary>
		/// Under protobuf-net's default handling, a zero int is not written and an absent one reads
		/// back as zero, so the receiver cannot tell zero from not set.
		/// </summary>
		[ProtoMember(1)] public int type;
		[ProtoMember(2)] public int sub_id;
		public int getTypeId() { return 11401102; }
	}

	[ProtoContract]
	public class Proto11401202 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		public int getTypeId() { return 11401202; }
	}

	[ProtoContract]
	public class Proto11401452 : ICmd
	{
		[ProtoMember(1)] public int level;
		public int getTypeId() { return 11401452; }
	}

	[ProtoContract]
	public class Proto11401461 : ICmd
	{
		[ProtoMember(1)] public int id;
		public int getTypeId() { return 11401461; }
	}

	[ProtoContract]
	public class Proto11401601 : ICmd
	{
		[ProtoMember(1)] public int shop_type;
		public int getTypeId() { return 11401601; }
	}

	[ProtoContract]
	public class Proto11401602 : ICmd
	{
		[ProtoMember(1)] public int shop_type;
		[ProtoMember(2)] public int item_id;
		[ProtoMember(3)] public int buy_amount;
		[ProtoMember(4)] public int pay_type;
		public int getTypeId() { return 11401602; }
	}

	[ProtoContract]
	public class Proto11401804 : ICmd
	{
		[ProtoMember(1)] public int reward_index;
		public int getTypeId() { return 11401804; }
	}

	[ProtoContract]
	public class Proto11401805 : ICmd
	{
		[ProtoMember(1)] public int reward_index;
		public int getTypeId() { return 11401805; }
	}

	[ProtoContract]
	public class Proto51401101 : ICmd
	{
		[ProtoMember(1)] public int progress;
		/// <summary>
		/// Starts as an empty list, so an answer with no entries reads as empty rather than null;
		/// decoded entries are appended in wire order.
		/// </summary>
		[ProtoMember(2)] public List<ProtoAchieveDetail> achieve_list = new List<ProtoAchieveDetail>();
		public int getTypeId() { return 51401101; }
	}

	[ProtoContract]
	public class Proto51401201 : ICmd
	{
		[ProtoMember(1)] public int exp;
		/// <summary>
		/// A nested message with no initialiser: it stays null when the answer carries no money, so
		/// readers must check it before use.
		/// </summary>
		[ProtoMember(2)] public ProtoMoney money;
		[ProtoMember(3)] public int savvy;
		[ProtoMember(4)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 51401201; }
	}

	[ProtoContract]
	public class Proto51401207 : ICmd
	{
		[ProtoMember(1)] public int gold;
		public int getTypeId() { return 51401207; }
	}

	[ProtoContract]
	public class Proto51401451 : ICmd
	{
		[ProtoMember(1)] public List<ProtoLvlReward> rewards_info = new List<ProtoLvlReward>();
		public int getTypeId() { return 51401451; }
	}

	[ProtoContract]
	public class Proto51401452 : ICmd
	{
		/// <summary>
		/// Same single tag-1 level field as the request Proto11401452.
		/// </summary>
		[ProtoMember(1)] public int level;
		public int getTypeId() { return 51401452; }
	}

	[ProtoContract]
	public class Proto51401803 : ICmd
	{
		[ProtoMember(1)] public int today_account;
		[ProtoMember(2)] public List<int> reward_states = new List<int>();
		/// <summary>
		/// These ticks are long, while Proto51402101 uses int ticks; keep the type, as narrowing it
		/// would truncate large values.
		/// </summary>
		[ProtoMember(3)] public long start_tick;
		[ProtoMember(4)] public long end_tick;
		public int getTypeId() { return 51401803; }
	}

	[ProtoContract]
	public class Proto51401601 : ICmd
	{
		[ProtoMember(1)] public List<ProtoShopItem> item_list = new List<ProtoShopItem>();
		[ProtoMember(2)] public int shop_type;
		public int getTypeId() { return 51401601; }
	}

	[ProtoContract]
	public class Proto51401602 : ICmd
	{
		[ProtoMember(1)] public int shop_type;
		[ProtoMember(2)] public int item_id;
		public int getTypeId() { return 51401602; }
	}

	[ProtoContract]
	public class Proto81401101 : ICmd
	{
		/// <summary>
		/// Carries the same tags and types as the request Proto11401102, so the two share one wire
		/// layout.
		/// </summary>
		[ProtoMember(1)] public int type;
		[ProtoMember(2)] public int sub_id;
		public int getTypeId() { return 81401101; }
	}

	[ProtoContract]
	public class Proto81401406 : ICmd
	{
		[ProtoMember(1)] public int enable;
		/// <summary>
		/// The name is used as spelled; renaming it changes only callers, not the wire, since tag 2
		/// alone identifies it.
		/// </summary>
		[ProtoMember(2)] public int awrds_num;
		public int getTypeId() { return 81401406; }
	}

	[ProtoContract]
	public class Proto81401407 : ICmd
	{
		[ProtoMember(1)] public List<ProtoDailyRecord> list = new List<ProtoDailyRecord>();
		public int getTypeId() { return 81401407; }
	}

	[ProtoContract]
	public class Proto81401804 : ICmd
	{
		[ProtoMember(1)] public int target;
		[ProtoMember(2)] public long total;
		/// <summary>
		/// reward_states has the same repeated-int shape as in Proto51401803, but it is tag 2 there
		/// and tag 3 here.
		/// </summary>
		[ProtoMember(3)] public List<int> reward_states = new List<int>();
		public int getTypeId() { return 81401804; }
	}
}
