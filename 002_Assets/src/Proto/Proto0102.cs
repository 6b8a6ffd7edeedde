// The Proto messages of family 0102 (1… requests): the requests of the modules whose numbers the source does not carry
// (towards welkin 00, upgrade equip 01, faction fighting 02, cornucopia 03, dragon road 04, boss 05, faction war 06, sacrifice 07,
// talisman upgrade 08, talisman soul 09; divine 00, operations 1x); members as their proxies send them; then the answers (5…) that their
// proxies read
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto10102002 : ICmd
	{
		[ProtoMember(1)] public int vote_index;
		public int getTypeId() { return 10102002; }
	}

	[ProtoContract]
	public class Proto50102001 : ICmd
	{
		/// <summary>
		/// attack_id, attack_money and defence_money are longs, while my_money is an int, so the
		/// two kinds of money values have different ranges.
		/// </summary>
		[ProtoMember(1)] public long attack_id;
		[ProtoMember(2)] public string attack_name;
		[ProtoMember(3)] public long attack_money;
		[ProtoMember(4)] public string defence_name;
		[ProtoMember(5)] public long defence_money;
		[ProtoMember(6)] public int my_money;
		/// <summary>
		/// can_vote, can_watch and state are ints, not bools, so callers compare them as numbers.
		/// </summary>
		[ProtoMember(7)] public int can_vote;
		[ProtoMember(8)] public int can_watch;
		[ProtoMember(9)] public int left_time;
		[ProtoMember(10)] public int state;
		public int getTypeId() { return 50102001; }
	}

	[ProtoContract]
	public class Proto50102003 : ICmd
	{
		[ProtoMember(1)] public List<ProtoWelkinRank> rank_list = new List<ProtoWelkinRank>();
		/// <summary>
		/// my_rank is a single nested ProtoWelkinRank beside the list; it stays null if the answer
		/// omits it.
		/// </summary>
		[ProtoMember(2)] public ProtoWelkinRank my_rank;
		public int getTypeId() { return 50102003; }
	}

	[ProtoContract]
	public class Proto10102102 : ICmd
	{
		/// <summary>
		/// equip_id and uuid are strings, not numbers, on the wire; auto_buy is an int rather than
		/// a bool.
		/// </summary>
		[ProtoMember(1)] public string equip_id;
		[ProtoMember(2)] public int pack_type;
		[ProtoMember(3)] public int index;
		[ProtoMember(4)] public string uuid;
		[ProtoMember(5)] public int auto_buy;
		public int getTypeId() { return 10102102; }
	}

	[ProtoContract]
	public class Proto10102103 : ICmd
	{
		/// <summary>
		/// Proto10102103 and Proto10102104 both send only a uuid string at tag 1.
		/// </summary>
		[ProtoMember(1)] public string uuid;
		public int getTypeId() { return 10102103; }
	}

	[ProtoContract]
	public class Proto10102104 : ICmd
	{
		[ProtoMember(1)] public string uuid;
		public int getTypeId() { return 10102104; }
	}

	[ProtoContract]
	public class Proto10102204 : ICmd
	{
		/// <summary>
		/// Proto10102204 and 10102205 share one page_index form, as does Proto10102602.
		/// </summary>
		[ProtoMember(1)] public int page_index;
		public int getTypeId() { return 10102204; }
	}

	[ProtoContract]
	public class Proto10102205 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		public int getTypeId() { return 10102205; }
	}

	[ProtoContract]
	public class Proto10102301 : ICmd
	{
		[ProtoMember(1)] public int cor_index;
		public int getTypeId() { return 10102301; }
	}

	[ProtoContract]
	public class Proto10102303 : ICmd
	{
		[ProtoMember(1)] public int result;
		public int getTypeId() { return 10102303; }
	}

	[ProtoContract]
	public class Proto10102504 : ICmd
	{
		[ProtoMember(1)] public int boss_sort;
		[ProtoMember(2)] public int floor;
		public int getTypeId() { return 10102504; }
	}

	[ProtoContract]
	public class Proto50102502 : ICmd
	{
		/// <summary>
		/// boss_list decodes into this pre-created list, one nested ProtoBossInfo per entry.
		/// </summary>
		[ProtoMember(1)] public List<ProtoBossInfo> boss_list = new List<ProtoBossInfo>();
		public int getTypeId() { return 50102502; }
	}

	[ProtoContract]
	public class Proto10102602 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		public int getTypeId() { return 10102602; }
	}

	[ProtoContract]
	public class Proto10102701 : ICmd
	{
		[ProtoMember(1)] public int ball_index;
		public int getTypeId() { return 10102701; }
	}

	[ProtoContract]
	public class Proto10102702 : ICmd
	{
		[ProtoMember(1)] public int ball_index;
		/// <summary>
		/// ball_index is at tag 1 and sacrifice_type at tag 2, while the request 10102701 sends
		/// ball_index alone.
		/// </summary>
		[ProtoMember(2)] public int sacrifice_type;
		public int getTypeId() { return 10102702; }
	}

	[ProtoContract]
	public class Proto50102701 : ICmd
	{
		/// <summary>
		/// Seven int fields; ball_index sits at tag 1, the same tag the 0270x requests use for it.
		/// </summary>
		[ProtoMember(1)] public int ball_index;
		[ProtoMember(2)] public int normal_consume;
		[ProtoMember(3)] public int senior_consume;
		[ProtoMember(4)] public int normal_left_times;
		[ProtoMember(5)] public int senior_left_times;
		[ProtoMember(6)] public int money_amount;
		[ProtoMember(7)] public int item_id;
		public int getTypeId() { return 50102701; }
	}

	[ProtoContract]
	public class Proto50102702 : ICmd
	{
		[ProtoMember(1)] public int ball_index;
		public int getTypeId() { return 50102702; }
	}

	[ProtoContract]
	public class Proto10102802 : ICmd
	{
		/// <summary>
		/// The talisman requests use talisman_id at tag 1; 0803 and 0903 add auto_use and 0804 and
		/// 0904 add is_put at tag 2.
		/// </summary>
		[ProtoMember(1)] public int talisman_id;
		public int getTypeId() { return 10102802; }
	}

	[ProtoContract]
	public class Proto10102803 : ICmd
	{
		[ProtoMember(1)] public int talisman_id;
		[ProtoMember(2)] public int auto_use;
		public int getTypeId() { return 10102803; }
	}

	[ProtoContract]
	public class Proto10102804 : ICmd
	{
		[ProtoMember(1)] public int talisman_id;
		[ProtoMember(2)] public int is_put;
		public int getTypeId() { return 10102804; }
	}

	[ProtoContract]
	public class Proto10102902 : ICmd
	{
		[ProtoMember(1)] public int talisman_id;
		public int getTypeId() { return 10102902; }
	}

	[ProtoContract]
	public class Proto10102903 : ICmd
	{
		[ProtoMember(1)] public int talisman_id;
		[ProtoMember(2)] public int auto_use;
		public int getTypeId() { return 10102903; }
	}

	[ProtoContract]
	public class Proto10102904 : ICmd
	{
		[ProtoMember(1)] public int talisman_id;
		[ProtoMember(2)] public int is_put;
		public int getTypeId() { return 10102904; }
	}

	[ProtoContract]
	public class Proto50102102 : ICmd
	{
		/// <summary>
		/// aim_item_id is a long, unlike the string ids of the requests above.
		/// </summary>
		[ProtoMember(1)] public long aim_item_id;
		public int getTypeId() { return 50102102; }
	}

	//聚宝盆: 进入, 三个盆 (铜/银/金) 的耐久和花费
	[ProtoContract]
	public class Proto50102304
	{
		/// <summary>
		/// This class and the others from here through Proto50102904 do not implement ICmd and have
		/// no getTypeId; naijiu and money are independent repeated ints.
		/// </summary>
		[ProtoMember(1)] public List<int> naijiu = new List<int>();
		[ProtoMember(2)] public List<int> money = new List<int>();
	}

	//聚宝盆排行
	[ProtoContract]
	public class Proto50102306
	{
		/// <summary>
		/// Reuses ProtoWorldBossRank as its element type, as Proto50102602 does.
		/// </summary>
		[ProtoMember(1)] public List<ProtoWorldBossRank> rank_list = new List<ProtoWorldBossRank>();
	}

	//龙舟之路的一格
	[ProtoContract]
	public class ProtoDragonCell
	{
		/// <summary>
		/// The element type of Proto50102401.cells: two ints at tags 1 and 2.
		/// </summary>
		[ProtoMember(1)] public int type;
		[ProtoMember(2)] public int value;
	}

	//龙舟之路: 本轮的格子 (开始 50102401, 掷骰子 50102403 后的新一轮)
	[ProtoContract]
	public class Proto50102401
	{
		/// <summary>
		/// cells arrive in wire order, and the list keeps that order.
		/// </summary>
		[ProtoMember(1)] public List<ProtoDragonCell> cells = new List<ProtoDragonCell>();
	}

	//龙舟之路: 领奖 (奖励的物品), 清冷却 (剩下的冷却秒数)
	[ProtoContract]
	public class Proto50102404
	{
		/// <summary>
		/// item_list is created empty, so an answer without items still gives an empty list.
		/// </summary>
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
	}

	[ProtoContract]
	public class Proto50102405
	{
		[ProtoMember(1)] public int cool_time;
	}

	//阵营战排行
	[ProtoContract]
	public class Proto50102602
	{
		/// <summary>
		/// Same form as Proto50102306: one list of ProtoWorldBossRank at tag 1.
		/// </summary>
		[ProtoMember(1)] public List<ProtoWorldBossRank> rank_list = new List<ProtoWorldBossRank>();
	}

	// the answers of talisman upgrade (5…08xx) and talisman soul (5…09xx, same forms): a talisman as TalismanVo holds it
	[ProtoContract]
	public class ProtoTalisman
	{
		/// <summary>
		/// Twelve int fields; the rank and quality groups each have lvl, grade, star and value, at
		/// tags 3 to 6 and 7 to 10.
		/// </summary>
		[ProtoMember(1)] public int id;
		[ProtoMember(2)] public int activity_state;
		[ProtoMember(3)] public int rank_lvl;
		[ProtoMember(4)] public int rank_grade;
		[ProtoMember(5)] public int rank_star;
		[ProtoMember(6)] public int rank_value;
		[ProtoMember(7)] public int quality_lvl;
		[ProtoMember(8)] public int quality_grade;
		[ProtoMember(9)] public int quality_star;
		[ProtoMember(10)] public int quality_value;
		[ProtoMember(11)] public int skill_id;
		[ProtoMember(12)] public int skill_lvl;
	}

	// every talisman (01), the one activated (02), upgraded or souled (03), put on (1) or taken off (0) (04)
	[ProtoContract]
	public class Proto50102801
	{
		/// <summary>
		/// Proto50102801 and Proto50102901 have the same form, as do 0802/0902, 0803/0903 and
		/// 0804/0904; since none has a type id, only the class tells them apart.
		/// </summary>
		[ProtoMember(1)] public List<ProtoTalisman> talisman_list = new List<ProtoTalisman>();
	}

	[ProtoContract]
	public class Proto50102802
	{
		/// <summary>
		/// talisman is one nested ProtoTalisman with no initializer, so it is null when the bytes
		/// omit it.
		/// </summary>
		[ProtoMember(1)] public ProtoTalisman talisman;
	}

	[ProtoContract]
	public class Proto50102803
	{
		[ProtoMember(1)] public ProtoTalisman talisman;
	}

	[ProtoContract]
	public class Proto50102804
	{
		[ProtoMember(1)] public int talisman_id;
		/// <summary>
		/// is_put is an int, not a bool, at tag 2 after talisman_id.
		/// </summary>
		[ProtoMember(2)] public int is_put;
	}

	[ProtoContract]
	public class Proto50102901
	{
		[ProtoMember(1)] public List<ProtoTalisman> talisman_list = new List<ProtoTalisman>();
	}

	[ProtoContract]
	public class Proto50102902
	{
		[ProtoMember(1)] public ProtoTalisman talisman;
	}

	[ProtoContract]
	public class Proto50102903
	{
		[ProtoMember(1)] public ProtoTalisman talisman;
	}

	[ProtoContract]
	public class Proto50102904
	{
		[ProtoMember(1)] public int talisman_id;
		/// <summary>
		/// Same two fields and tags as Proto50102804.
		/// </summary>
		[ProtoMember(2)] public int is_put;
	}

	[ProtoContract]
	public class Proto10102012 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 10102012; }
	}

	[ProtoContract]
	public class Proto50102011 : ICmd
	{
		[ProtoMember(1)] public int mode;
		/// <summary>
		/// item_list and own_list both hold ProtoItem but are separate fields, at tags 2 and 3.
		/// </summary>
		[ProtoMember(2)] public List<ProtoItem> item_list = new List<ProtoItem>();
		[ProtoMember(3)] public List<ProtoItem> own_list = new List<ProtoItem>();
		/// <summary>
		/// left_times and max_times are separate ints; nothing here keeps left_times at or below
		/// max_times.
		/// </summary>
		[ProtoMember(4)] public int left_times;
		[ProtoMember(5)] public int max_times;
		/// <summary>
		/// cost is a single nested ProtoPairObj, null when absent.
		/// </summary>
		[ProtoMember(6)] public ProtoPairObj cost;
		public int getTypeId() { return 50102011; }
	}

	[ProtoContract]
	public class Proto50102012 : ICmd
	{
		/// <summary>
		/// own_list is tag 1 here but tag 3 in Proto50102011, because tags are per message.
		/// </summary>
		[ProtoMember(1)] public List<ProtoItem> own_list = new List<ProtoItem>();
		[ProtoMember(2)] public int left_times;
		/// <summary>
		/// record_list holds nested ProtoDivineRecord entries at tag 3.
		/// </summary>
		[ProtoMember(3)] public List<ProtoDivineRecord> record_list = new List<ProtoDivineRecord>();
		public int getTypeId() { return 50102012; }
	}
}
