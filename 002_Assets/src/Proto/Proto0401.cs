// The Proto messages of family 0401 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto10401101 : ICmd
	{
		[ProtoMember(1)] public int floor;
		public int getTypeId() { return 10401101; }
	}

	[ProtoContract]
	public class Proto10401303 : ICmd
	{
		[ProtoMember(1)] public int is_fresh;
		public int getTypeId() { return 10401303; }
	}

	[ProtoContract]
	public class Proto10401522 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 10401522; }
	}

	[ProtoContract]
	public class Proto50401010 : ICmd
	{
		[ProtoMember(1)] public int ready_time;
		public int getTypeId() { return 50401010; }
	}

	[ProtoContract]
	public class Proto50401103 : ICmd
	{
		/// <summary>
		/// Two lists of the same ProtoKiller type are kept apart only by tags 1 and 2. Swapping the
		/// tag numbers would swap their contents on decode with no error.
		/// </summary>
		[ProtoMember(1)] public List<ProtoKiller> kill_myself_list = new List<ProtoKiller>();
		[ProtoMember(2)] public List<ProtoKiller> killed_player_list = new List<ProtoKiller>();
		public int getTypeId() { return 50401103; }
	}

	[ProtoContract]
	public class Proto50401302 : ICmd
	{
		[ProtoMember(1)] public int cur_floor;
		[ProtoMember(2)] public int my_rank;
		[ProtoMember(3)] public int my_exploit;
		[ProtoMember(4)] public int total_kill;
		[ProtoMember(5)] public int cur_kill_player;
		[ProtoMember(6)] public int floor_kill_player;
		[ProtoMember(7)] public int cur_bekill_amount;
		[ProtoMember(8)] public int bekill_amount;
		[ProtoMember(9)] public int per_sec;
		[ProtoMember(10)] public int per_exploit;
		[ProtoMember(11)] public int left_tick;
		public int getTypeId() { return 50401302; }
	}

	[ProtoContract]
	public class Proto50401303 : ICmd
	{
		[ProtoMember(1)] public int my_rank;
		/// <summary>
		/// peak_war_list starts empty, so an answer with no ranking entries still gives a list that
		/// can be looped over.
		/// </summary>
		[ProtoMember(2)] public List<ProtoPeakWarRank> peak_war_list = new List<ProtoPeakWarRank>();
		public int getTypeId() { return 50401303; }
	}

	[ProtoContract]
	public class Proto50401522 : ICmd
	{
		[ProtoMember(1)] public long ai_id;
		public int getTypeId() { return 50401522; }
	}

	[ProtoContract]
	public class Proto50401523 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		public int getTypeId() { return 50401523; }
	}

	[ProtoContract]
	public class Proto80401010 : ICmd
	{
		/// <summary>
		/// rank_list and self_rank share the ProtoWorldBossRank contract. The list starts empty,
		/// but self_rank has no initialiser and is null when tag 3 is absent.
		/// </summary>
		[ProtoMember(1)] public List<ProtoWorldBossRank> rank_list = new List<ProtoWorldBossRank>();
		[ProtoMember(2)] public int field_num;
		[ProtoMember(3)] public ProtoWorldBossRank self_rank;
		public int getTypeId() { return 80401010; }
	}

	[ProtoContract]
	public class Proto80401011 : ICmd
	{
		[ProtoMember(1)] public int ready_time;
		public int getTypeId() { return 80401011; }
	}

	[ProtoContract]
	public class Proto80401012 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 80401012; }
	}

	[ProtoContract]
	public class Proto80401013 : ICmd
	{
		[ProtoMember(1)] public int left_time;
		public int getTypeId() { return 80401013; }
	}

	[ProtoContract]
	public class Proto80401101 : ICmd
	{
		[ProtoMember(1)] public List<ProtoShusanBoss> boss_info = new List<ProtoShusanBoss>();
		public int getTypeId() { return 80401101; }
	}

	[ProtoContract]
	public class Proto80401302 : ICmd
	{
		[ProtoMember(1)] public int left_sec;
		public int getTypeId() { return 80401302; }
	}

	[ProtoContract]
	public class Proto80401303 : ICmd
	{
		[ProtoMember(1)] public int floor;
		public int getTypeId() { return 80401303; }
	}

	[ProtoContract]
	public class Proto80401402 : ICmd
	{
		[ProtoMember(1)] public int sex;
		/// <summary>
		/// leader_name is a string and stays null if it is not sent. leader_id at tag 3 is an int
		/// here, while the other role ids in these files are longs.
		/// </summary>
		[ProtoMember(2)] public string leader_name;
		[ProtoMember(3)] public int leader_id;
		public int getTypeId() { return 80401402; }
	}

	[ProtoContract]
	public class Proto80401501 : ICmd
	{
		/// <summary>
		/// left_sec is a long in this push but an int in Proto80401302. Values moved between the
		/// two need an explicit narrowing on the int side.
		/// </summary>
		[ProtoMember(1)] public long left_sec;
		[ProtoMember(2)] public int inc_exp;
		[ProtoMember(3)] public int inc_chest;
		[ProtoMember(4)] public int max_chest;
		[ProtoMember(5)] public int first_round_person;
		[ProtoMember(6)] public int first_round_rate;
		public int getTypeId() { return 80401501; }
	}
}
