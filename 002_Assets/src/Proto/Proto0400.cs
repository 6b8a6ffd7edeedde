// The Proto messages of family 0400 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	/// <summary>
	/// Each class here is a protobuf-net contract. The serializer reads and writes only fields
	/// marked with ProtoMember, and it matches them by the tag number in the attribute. A field can
	/// be renamed without changing the bytes, but changing its tag makes it unreadable to a peer
	/// that still uses the old number.
	/// </summary>
	[ProtoContract]
	public class Proto10400111 : ICmd
	{
		/// <summary>
		/// Int fields are written as varints. By protobuf-net's default rules, an int equal to 0 is
		/// left out of the payload, so the receiver reads 0 whether scene_id was sent as zero or
		/// never set.
		/// </summary>
		[ProtoMember(1)] public int scene_id;
		[ProtoMember(2)] public int pixel_x;
		[ProtoMember(3)] public int pixel_y;
		/// <summary>
		/// getTypeId returns a constant that repeats the digits of the class name. Nothing compares
		/// the two, so when a class is copied to make a new message, both the name and this
		/// constant have to be edited.
		/// </summary>
		public int getTypeId() { return 10400111; }
	}

	[ProtoContract]
	public class Proto10400112 : ICmd
	{
		/// <summary>
		/// This message starts numbering at tag 1 with pixel_x, while Proto10400111 puts pixel_x at
		/// tag 2. Tags belong to each class and do not need to line up across messages.
		/// </summary>
		[ProtoMember(1)] public int pixel_x;
		[ProtoMember(2)] public int pixel_y;
		public int getTypeId() { return 10400112; }
	}

	[ProtoContract]
	public class Proto10400113 : ICmd
	{
		[ProtoMember(1)] public int pixel_x;
		[ProtoMember(2)] public int pixel_y;
		public int getTypeId() { return 10400113; }
	}

	[ProtoContract]
	public class Proto10400114 : ICmd
	{
		[ProtoMember(1)] public int pixel_x;
		[ProtoMember(2)] public int pixel_y;
		public int getTypeId() { return 10400114; }
	}

	[ProtoContract]
	public class Proto10400116 : ICmd
	{
		/// <summary>
		/// This message has the same three tags and field types as Proto10400111 and Proto10400118.
		/// A payload of one would decode without error as either of the others, so only the id from
		/// getTypeId tells them apart.
		/// </summary>
		[ProtoMember(1)] public int scene_id;
		[ProtoMember(2)] public int pixel_x;
		[ProtoMember(3)] public int pixel_y;
		public int getTypeId() { return 10400116; }
	}

	[ProtoContract]
	public class Proto10400118 : ICmd
	{
		[ProtoMember(1)] public int scene_id;
		[ProtoMember(2)] public int pixel_x;
		[ProtoMember(3)] public int pixel_y;
		public int getTypeId() { return 10400118; }
	}

	[ProtoContract]
	public class Proto10400316 : ICmd
	{
		/// <summary>
		/// war_index also appears at tag 1 of Proto50400316, so the same number can be sent in the
		/// request and read back from that answer under matching tags.
		/// </summary>
		[ProtoMember(1)] public int war_index;
		public int getTypeId() { return 10400316; }
	}

	[ProtoContract]
	public class Proto10400318 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		public int getTypeId() { return 10400318; }
	}

	[ProtoContract]
	public class Proto10400905 : ICmd
	{
		/// <summary>
		/// This class has no ProtoMember fields, so its serialized body is zero bytes long and the
		/// id from getTypeId is all it carries.
		/// </summary>
		public int getTypeId() { return 10400905; }
	}

	[ProtoContract]
	public class Proto10400906 : ICmd
	{
		/// <summary>
		/// novice_step is a plain int at tag 1. If it is 0, it is omitted from the payload like
		/// every other zero int in these contracts.
		/// </summary>
		[ProtoMember(1)] public int novice_step;
		public int getTypeId() { return 10400906; }
	}

	[ProtoContract]
	public class Proto10400908 : ICmd
	{
		[ProtoMember(1)] public int puppet;
		public int getTypeId() { return 10400908; }
	}

	[ProtoContract]
	public class Proto10400909 : ICmd
	{
		[ProtoMember(1)] public int piece;
		public int getTypeId() { return 10400909; }
	}

	[ProtoContract]
	public class Proto10400910 : ICmd
	{
		[ProtoMember(1)] public int index;
		public int getTypeId() { return 10400910; }
	}

	[ProtoContract]
	public class Proto10400912 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		public int getTypeId() { return 10400912; }
	}

	[ProtoContract]
	public class Proto10400914 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		public int getTypeId() { return 10400914; }
	}

	[ProtoContract]
	public class Proto10400916 : ICmd
	{
		[ProtoMember(1)] public int relive_mode;
		public int getTypeId() { return 10400916; }
	}

	[ProtoContract]
	public class Proto10400917 : ICmd
	{
		[ProtoMember(1)] public int relive_mode;
		public int getTypeId() { return 10400917; }
	}

	[ProtoContract]
	public class Proto10400919 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		[ProtoMember(2)] public int inc_times;
		/// <summary>
		/// Proto10400920 uses the same tags 1 and 2 for script_sort and inc_times. This message
		/// adds cur_gold as a third tag, so a reader that only knows the two-field shape skips tag
		/// 3 instead of failing.
		/// </summary>
		[ProtoMember(3)] public int cur_gold;
		public int getTypeId() { return 10400919; }
	}

	[ProtoContract]
	public class Proto10400920 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		[ProtoMember(2)] public int inc_times;
		public int getTypeId() { return 10400920; }
	}

	[ProtoContract]
	public class Proto10400930 : ICmd
	{
		[ProtoMember(1)] public int scene_id;
		public int getTypeId() { return 10400930; }
	}

	[ProtoContract]
	public class Proto10400933 : ICmd
	{
		[ProtoMember(1)] public int piece;
		public int getTypeId() { return 10400933; }
	}

	[ProtoContract]
	public class Proto10400934 : ICmd
	{
		[ProtoMember(1)] public int piece;
		[ProtoMember(2)] public int award_star;
		public int getTypeId() { return 10400934; }
	}

	[ProtoContract]
	public class Proto10400937 : ICmd
	{
		/// <summary>
		/// long maps to a protobuf int64 varint. Holding this value in an int field would cut off
		/// any id above 2,147,483,647.
		/// </summary>
		[ProtoMember(1)] public long mover_id;
		public int getTypeId() { return 10400937; }
	}

	[ProtoContract]
	public class Proto50400110 : ICmd
	{
		[ProtoMember(1)] public int is_first_enter;
		[ProtoMember(2)] public int scene_id;
		[ProtoMember(3)] public int pixel_x;
		[ProtoMember(4)] public int pixel_y;
		/// <summary>
		/// space_id is tag 5, the last of five varint fields. An answer decodes the same whatever
		/// order the tags arrive in.
		/// </summary>
		[ProtoMember(5)] public int space_id;
		public int getTypeId() { return 50400110; }
	}

	[ProtoContract]
	public class Proto50400316 : ICmd
	{
		[ProtoMember(1)] public int war_index;
		[ProtoMember(2)] public int button_state;
		/// <summary>
		/// win_league is a long, while war_index and button_state beside it are ints. The two sides
		/// must agree on this width for the field to decode.
		/// </summary>
		[ProtoMember(3)] public long win_league;
		/// <summary>
		/// Repeated fields start as empty lists, so a message with no entries leaves an empty list
		/// rather than null. protobuf-net by default adds decoded entries to the list already
		/// there, so decoding twice into one instance would stack the entries of both.
		/// </summary>
		[ProtoMember(4)] public List<long> second_war = new List<long>();
		/// <summary>
		/// Each ProtoWarItem is written as its own length-prefixed sub-message under tag 5,
		/// repeated once per element.
		/// </summary>
		[ProtoMember(5)] public List<ProtoWarItem> war_set = new List<ProtoWarItem>();
		public int getTypeId() { return 50400316; }
	}

	[ProtoContract]
	public class Proto50400318 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		[ProtoMember(2)] public int total_page;
		[ProtoMember(3)] public List<ProtoLWarItem> item_set = new List<ProtoLWarItem>();
		public int getTypeId() { return 50400318; }
	}

	[ProtoContract]
	public class Proto50400323 : ICmd
	{
		/// <summary>
		/// Unlike the lists, this single nested message has no initialiser. It is null after
		/// decoding whenever the sender leaves out tag 1, so reads of its members need a null check
		/// first.
		/// </summary>
		[ProtoMember(1)] public ProtoFECarItem item_set;
		public int getTypeId() { return 50400323; }
	}

	[ProtoContract]
	public class Proto50400600 : ICmd
	{
		[ProtoMember(1)] public int attack;
		[ProtoMember(2)] public int defence;
		[ProtoMember(3)] public int hit;
		[ProtoMember(4)] public int avoid;
		/// <summary>
		/// A float is written as a fixed 32-bit value, not a varint. Changing crit to int would
		/// change its wire type, and tag 5 would then no longer decode as sent.
		/// </summary>
		[ProtoMember(5)] public float crit;
		[ProtoMember(6)] public int toughness;
		[ProtoMember(7)] public long league_index;
		/// <summary>
		/// The string is written as length-prefixed UTF-8 bytes. It stays null when tag 8 is
		/// absent, because the field has no initialiser.
		/// </summary>
		[ProtoMember(8)] public string league_name;
		[ProtoMember(9)] public int league_pos;
		public int getTypeId() { return 50400600; }
	}

	[ProtoContract]
	public class Proto50400903 : ICmd
	{
		[ProtoMember(1)] public int left_sec;
		/// <summary>
		/// monster_rec sits at tag 2, between scalar fields. Its place among the field declarations
		/// has no effect on the wire; only the tag does.
		/// </summary>
		[ProtoMember(2)] public List<ProtoMonster> monster_rec = new List<ProtoMonster>();
		[ProtoMember(3)] public int current_floor;
		[ProtoMember(4)] public int left_relive;
		[ProtoMember(5)] public int total_relive;
		[ProtoMember(6)] public int chapter;
		[ProtoMember(7)] public int piece;
		[ProtoMember(8)] public int total_sec;
		[ProtoMember(9)] public int left_monster;
		[ProtoMember(10)] public int current_wave;
		[ProtoMember(11)] public int killed_monster;
		[ProtoMember(12)] public int total_monster;
		[ProtoMember(13)] public int top_evencut;
		[ProtoMember(14)] public int protect_npc_maxblood;
		[ProtoMember(15)] public int protect_npc_blood;
		/// <summary>
		/// Each element of this int list is a varint under tag 16. An empty list writes nothing,
		/// and the field then decodes back to the empty list it was initialised with.
		/// </summary>
		[ProtoMember(16)] public List<int> puppet_list = new List<int>();
		[ProtoMember(17)] public int is_first_script;
		public int getTypeId() { return 50400903; }
	}

	[ProtoContract]
	public class Proto50400909 : ICmd
	{
		/// <summary>
		/// chapter_info is a list of nested ProtoScriptChapter messages, decoded in the order they
		/// appear in the payload.
		/// </summary>
		[ProtoMember(1)] public List<ProtoScriptChapter> chapter_info = new List<ProtoScriptChapter>();
		[ProtoMember(2)] public int piece;
		public int getTypeId() { return 50400909; }
	}

	[ProtoContract]
	public class Proto50400910 : ICmd
	{
		/// <summary>
		/// item_list holds nested ProtoItem messages. The two int flags that follow are separate
		/// tags and do not depend on how long the list is.
		/// </summary>
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		[ProtoMember(2)] public int vip_multiple;
		[ProtoMember(3)] public int is_script_compact;
		public int getTypeId() { return 50400910; }
	}

	[ProtoContract]
	public class Proto50400912 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		public int getTypeId() { return 50400912; }
	}

	[ProtoContract]
	public class Proto50400913 : ICmd
	{
		/// <summary>
		/// use_tick is a long at tag 1. A count too large for an int can still travel without being
		/// truncated.
		/// </summary>
		[ProtoMember(1)] public long use_tick;
		public int getTypeId() { return 50400913; }
	}

	[ProtoContract]
	public class Proto50400918 : ICmd
	{
		[ProtoMember(1)] public List<ProtoScriptInfo> script_list = new List<ProtoScriptInfo>();
		public int getTypeId() { return 50400918; }
	}

	[ProtoContract]
	public class Proto50400919 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		[ProtoMember(2)] public int gold;
		[ProtoMember(3)] public int left_times;
		public int getTypeId() { return 50400919; }
	}

	[ProtoContract]
	public class Proto50400933 : ICmd
	{
		/// <summary>
		/// drawed_star is a repeated int field. total_star at tag 2 is a separate scalar, and
		/// nothing in the contract ties it to the list's length.
		/// </summary>
		[ProtoMember(1)] public List<int> drawed_star = new List<int>();
		[ProtoMember(2)] public int total_star;
		public int getTypeId() { return 50400933; }
	}

	[ProtoContract]
	public class Proto80400100 : ICmd
	{
		[ProtoMember(1)] public List<int> show_list = new List<int>();
		public int getTypeId() { return 80400100; }
	}

	[ProtoContract]
	public class Proto80400108 : ICmd
	{
		/// <summary>
		/// notify_list holds PActNotifyItem sub-messages. As with the other lists, when no entries
		/// arrive it decodes to empty, not null.
		/// </summary>
		[ProtoMember(1)] public List<PActNotifyItem> notify_list = new List<PActNotifyItem>();
		public int getTypeId() { return 80400108; }
	}

	[ProtoContract]
	public class Proto80400213 : ICmd
	{
		[ProtoMember(1)] public int no_view_text;
		[ProtoMember(2)] public int guide_tick_sec;
		public int getTypeId() { return 80400213; }
	}

	[ProtoContract]
	public class Proto80400219 : ICmd
	{
		[ProtoMember(1)] public int text_id;
		public int getTypeId() { return 80400219; }
	}

	[ProtoContract]
	public class Proto80400241 : ICmd
	{
		/// <summary>
		/// role_name is tag 1 here but tag 3 in Proto80400242, while role_id is tag 2 in both.
		/// Field lines copied between these classes must keep each class's own tag numbers.
		/// </summary>
		[ProtoMember(1)] public string role_name;
		[ProtoMember(2)] public long role_id;
		public int getTypeId() { return 80400241; }
	}

	[ProtoContract]
	public class Proto80400242 : ICmd
	{
		[ProtoMember(1)] public int respone_type;
		[ProtoMember(2)] public long role_id;
		[ProtoMember(3)] public string role_name;
		public int getTypeId() { return 80400242; }
	}

	[ProtoContract]
	public class Proto80400246 : ICmd
	{
		/// <summary>
		/// Proto80400246 and Proto80400247 have the same single list at the same tag. The same
		/// bytes decode into either one, and only the id separates them.
		/// </summary>
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 80400246; }
	}

	[ProtoContract]
	public class Proto80400247 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 80400247; }
	}

	[ProtoContract]
	public class Proto80400341 : ICmd
	{
		[ProtoMember(1)] public int stage_state;
		[ProtoMember(2)] public int left_time;
		[ProtoMember(3)] public int person_resource;
		[ProtoMember(4)] public int person_rank;
		/// <summary>
		/// war_set here holds ProtoLWarItem, while the field of the same name in Proto50400316
		/// holds ProtoWarItem. The same field name refers to different element contracts in the two
		/// classes.
		/// </summary>
		[ProtoMember(5)] public List<ProtoLWarItem> war_set = new List<ProtoLWarItem>();
		public int getTypeId() { return 80400341; }
	}

	[ProtoContract]
	public class Proto80400342 : ICmd
	{
		[ProtoMember(1)] public int war_type;
		[ProtoMember(2)] public int fight_result;
		public int getTypeId() { return 80400342; }
	}

	[ProtoContract]
	public class Proto80400343 : ICmd
	{
		[ProtoMember(1)] public int jump_flag;
		public int getTypeId() { return 80400343; }
	}

	[ProtoContract]
	public class Proto80400346 : ICmd
	{
		[ProtoMember(1)] public int league_pos;
		public int getTypeId() { return 80400346; }
	}

	[ProtoContract]
	public class Proto80400347 : ICmd
	{
		[ProtoMember(1)] public int fight_state;
		[ProtoMember(2)] public int add_anima;
		[ProtoMember(3)] public int add_exp;
		[ProtoMember(4)] public int rank;
		[ProtoMember(5)] public int rank_change;
		[ProtoMember(6)] public int rank_differ;
		public int getTypeId() { return 80400347; }
	}

	[ProtoContract]
	public class Proto80400348 : ICmd
	{
		[ProtoMember(1)] public string win_name;
		[ProtoMember(2)] public string lose_name;
		[ProtoMember(3)] public int win_count;
		public int getTypeId() { return 80400348; }
	}

	[ProtoContract]
	public class Proto80400349 : ICmd
	{
		[ProtoMember(1)] public string win_name;
		[ProtoMember(2)] public string lose_name;
		public int getTypeId() { return 80400349; }
	}

	[ProtoContract]
	public class Proto80400350 : ICmd
	{
		[ProtoMember(1)] public int first_cur_blood;
		[ProtoMember(2)] public int first_total_blood;
		[ProtoMember(3)] public int first_cur_magic;
		[ProtoMember(4)] public int first_total_magic;
		[ProtoMember(5)] public int second_cur_blood;
		[ProtoMember(6)] public int second_total_blood;
		[ProtoMember(7)] public int second_cur_magic;
		[ProtoMember(8)] public int second_total_magic;
		public int getTypeId() { return 80400350; }
	}

	[ProtoContract]
	public class Proto80400351 : ICmd
	{
		/// <summary>
		/// Both ProtoRoleInfo fields have no initialiser. Each is null on its own when its tag is
		/// missing from the push.
		/// </summary>
		[ProtoMember(1)] public ProtoRoleInfo first_role;
		[ProtoMember(2)] public ProtoRoleInfo second_role;
		[ProtoMember(3)] public int left_time;
		public int getTypeId() { return 80400351; }
	}

	[ProtoContract]
	public class Proto80400365 : ICmd
	{
		[ProtoMember(1)] public List<ProtoLWarItem> rank_set = new List<ProtoLWarItem>();
		public int getTypeId() { return 80400365; }
	}

	[ProtoContract]
	public class Proto80400370 : ICmd
	{
		[ProtoMember(1)] public List<ProtoLTItem> task_set = new List<ProtoLTItem>();
		[ProtoMember(2)] public int finish_flag;
		public int getTypeId() { return 80400370; }
	}

	[ProtoContract]
	public class Proto80400371 : ICmd
	{
		[ProtoMember(1)] public List<ProtoItem> item_set = new List<ProtoItem>();
		[ProtoMember(2)] public int task_id;
		public int getTypeId() { return 80400371; }
	}

	[ProtoContract]
	public class Proto80400373 : ICmd
	{
		[ProtoMember(1)] public int left_time;
		[ProtoMember(2)] public int cur_progress;
		public int getTypeId() { return 80400373; }
	}

	[ProtoContract]
	public class Proto80400378 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		public int getTypeId() { return 80400378; }
	}

	[ProtoContract]
	public class Proto80400382 : ICmd
	{
		[ProtoMember(1)] public int sex;
		[ProtoMember(2)] public int career;
		/// <summary>
		/// A double is written as a fixed 64-bit value, unlike the varint ints around it. The
		/// sender has to use the same wire type for tag 3, or the field will not decode.
		/// </summary>
		[ProtoMember(3)] public double top_wing_id;
		[ProtoMember(4)] public int top_wing_level;
		[ProtoMember(5)] public int clothes;
		[ProtoMember(6)] public int weapon;
		[ProtoMember(7)] public int fashion_clothes;
		[ProtoMember(8)] public int fashion_weapon;
		public int getTypeId() { return 80400382; }
	}

	[ProtoContract]
	public class Proto80400901 : ICmd
	{
		[ProtoMember(1)] public int max_even_cut;
		public int getTypeId() { return 80400901; }
	}

	[ProtoContract]
	public class Proto80400902 : ICmd
	{
		[ProtoMember(1)] public List<ProtoMonster> monster_rec = new List<ProtoMonster>();
		[ProtoMember(2)] public int left_monster;
		[ProtoMember(3)] public int killed_monster;
		[ProtoMember(4)] public int total_monster;
		public int getTypeId() { return 80400902; }
	}

	[ProtoContract]
	public class Proto80400903 : ICmd
	{
		[ProtoMember(1)] public int left_relive;
		[ProtoMember(2)] public int total_relive;
		public int getTypeId() { return 80400903; }
	}

	[ProtoContract]
	public class Proto80400904 : ICmd
	{
		[ProtoMember(1)] public int current_wave;
		[ProtoMember(2)] public int total_wave;
		public int getTypeId() { return 80400904; }
	}

	[ProtoContract]
	public class Proto80400906 : ICmd
	{
		[ProtoMember(1)] public int star_level;
		/// <summary>
		/// used_tick is a long, and the item list after it starts empty. A push that grants no
		/// items still leaves item non-null.
		/// </summary>
		[ProtoMember(2)] public long used_tick;
		[ProtoMember(3)] public List<ProtoItem> item = new List<ProtoItem>();
		[ProtoMember(4)] public int copper;
		[ProtoMember(5)] public int ai_score;
		[ProtoMember(6)] public int exp;
		[ProtoMember(7)] public int rescue_amount;
		public int getTypeId() { return 80400906; }
	}

	[ProtoContract]
	public class Proto80400909 : ICmd
	{
		[ProtoMember(1)] public int blood;
		public int getTypeId() { return 80400909; }
	}

	[ProtoContract]
	public class Proto80400910 : ICmd
	{
		/// <summary>
		/// puppet_list is tag 16 in Proto50400903 but tag 1 here. Code that fills one from the
		/// other has to copy the values; it cannot reuse the raw bytes.
		/// </summary>
		[ProtoMember(1)] public List<int> puppet_list = new List<int>();
		[ProtoMember(2)] public int is_novice_script;
		public int getTypeId() { return 80400910; }
	}
}
