// The Proto messages of family 0100 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	/// <summary>
	/// Each ProtoMember number is the protobuf field tag. Values are matched by tag, not by field
	/// name or declaration order, so renumbering a member breaks decoding against the other side.
	/// </summary>
	[ProtoContract]
	public class Proto10100303 : ICmd
	{
		[ProtoMember(1)] public long role_id;
		/// <summary>
		/// getTypeId returns a constant equal to the digits in the class name. It is not a
		/// ProtoMember, so it is not a field of the encoded body.
		/// </summary>
		public int getTypeId() { return 10100303; }
	}

	[ProtoContract]
	public class Proto10100304 : ICmd
	{
		[ProtoMember(1)] public long role_id;
		public int getTypeId() { return 10100304; }
	}

	[ProtoContract]
	public class Proto10100307 : ICmd
	{
		[ProtoMember(1)] public long role_id;
		public int getTypeId() { return 10100307; }
	}

	[ProtoContract]
	public class Proto10100309 : ICmd
	{
		[ProtoMember(1)] public int respone_type;
		/// <summary>
		/// The list is created here, so a decoded message with no role_id entries still has an
		/// empty list rather than null. Each long goes on the wire as a varint.
		/// </summary>
		[ProtoMember(2)] public List<long> role_id = new List<long>();
		public int getTypeId() { return 10100309; }
	}

	[ProtoContract]
	public class Proto10100401 : ICmd
	{
		[ProtoMember(1)] public int fb_id;
		public int getTypeId() { return 10100401; }
	}

	[ProtoContract]
	public class Proto10100406 : ICmd
	{
		[ProtoMember(1)] public long leader_id;
		public int getTypeId() { return 10100406; }
	}

	[ProtoContract]
	public class Proto10100409 : ICmd
	{
		/// <summary>
		/// A bool goes on the wire as varint 0 or 1. When the field is absent, the decoded value
		/// keeps its default, false.
		/// </summary>
		[ProtoMember(1)] public bool ready_state;
		public int getTypeId() { return 10100409; }
	}

	[ProtoContract]
	public class Proto10100410 : ICmd
	{
		[ProtoMember(1)] public int oper_type;
		public int getTypeId() { return 10100410; }
	}

	[ProtoContract]
	public class Proto10100413 : ICmd
	{
		/// <summary>
		/// Proto10100401 and Proto10100413 have the same single int fb_id at tag 1; only getTypeId
		/// tells them apart.
		/// </summary>
		[ProtoMember(1)] public int fb_id;
		public int getTypeId() { return 10100413; }
	}

	[ProtoContract]
	public class Proto10100414 : ICmd
	{
		[ProtoMember(1)] public int script_sort;
		public int getTypeId() { return 10100414; }
	}

	[ProtoContract]
	public class Proto10100416 : ICmd
	{
		[ProtoMember(1)] public int is_introduction;
		public int getTypeId() { return 10100416; }
	}

	[ProtoContract]
	public class Proto10100417 : ICmd
	{
		/// <summary>
		/// Proto10100303, 304, 307 and 417 all carry only role_id, as a 64-bit long at tag 1.
		/// </summary>
		[ProtoMember(1)] public long role_id;
		public int getTypeId() { return 10100417; }
	}

	[ProtoContract]
	public class Proto10100645 : ICmd
	{
		[ProtoMember(1)] public int type;
		public int getTypeId() { return 10100645; }
	}

	[ProtoContract]
	public class Proto10100802 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		public int getTypeId() { return 10100802; }
	}

	[ProtoContract]
	public class Proto10100804 : ICmd
	{
		/// <summary>
		/// Proto10100804 and Proto10100805 share the same three tags and types; only their type ids
		/// differ.
		/// </summary>
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int item_index;
		[ProtoMember(3)] public int item_num;
		public int getTypeId() { return 10100804; }
	}

	[ProtoContract]
	public class Proto10100805 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int item_index;
		[ProtoMember(3)] public int item_num;
		public int getTypeId() { return 10100805; }
	}

	[ProtoContract]
	public class Proto10100806 : ICmd
	{
		[ProtoMember(1)] public long apply_id;
		[ProtoMember(2)] public int opt;
		public int getTypeId() { return 10100806; }
	}

	[ProtoContract]
	public class Proto10100903 : ICmd
	{
		[ProtoMember(1)] public int is_summit;
		[ProtoMember(2)] public int record_type;
		/// <summary>
		/// Strings are encoded as length-prefixed UTF-8. If title or content is absent from the
		/// bytes, the decoded field stays null.
		/// </summary>
		[ProtoMember(3)] public string title;
		[ProtoMember(4)] public string content;
		public int getTypeId() { return 10100903; }
	}

	[ProtoContract]
	public class Proto10100904 : ICmd
	{
		[ProtoMember(1)] public long record_id;
		/// <summary>
		/// Proto10100904 and Proto10100905 both send only a record_id long at tag 1.
		/// </summary>
		public int getTypeId() { return 10100904; }
	}

	[ProtoContract]
	public class Proto10100905 : ICmd
	{
		[ProtoMember(1)] public long record_id;
		public int getTypeId() { return 10100905; }
	}

	[ProtoContract]
	public class Proto10100906 : ICmd
	{
		/// <summary>
		/// Here evaluate_level is tag 1 and record_id is tag 2, the reverse of Proto50100906. Each
		/// message must keep its own numbering, since swapping them would read a record id as a
		/// level.
		/// </summary>
		[ProtoMember(1)] public int evaluate_level;
		[ProtoMember(2)] public long record_id;
		public int getTypeId() { return 10100906; }
	}

	[ProtoContract]
	public class Proto50100031 : ICmd
	{
		[ProtoMember(1)] public int ability;
		[ProtoMember(2)] public int growth;
		[ProtoMember(3)] public int beast_level;
		[ProtoMember(4)] public int beast_force;
		[ProtoMember(5)] public string beast_name;
		/// <summary>
		/// Each ProtoBeastSkill is a nested message written length-prefixed, one entry per skill.
		/// </summary>
		[ProtoMember(6)] public List<ProtoBeastSkill> skill_set = new List<ProtoBeastSkill>();
		[ProtoMember(7)] public int sky_soul;
		[ProtoMember(8)] public int earth_soul;
		[ProtoMember(9)] public int life_soul;
		[ProtoMember(10)] public int attack;
		[ProtoMember(11)] public int hit;
		/// <summary>
		/// crit is a float, so it is written as a fixed 4-byte value, unlike the varint-encoded int
		/// fields around it.
		/// </summary>
		[ProtoMember(12)] public float crit;
		[ProtoMember(13)] public int sky_value;
		[ProtoMember(14)] public int life_value;
		[ProtoMember(15)] public int earth_value;
		[ProtoMember(16)] public int mount_grade;
		[ProtoMember(17)] public int mount_shape;
		[ProtoMember(18)] public int beast_sort;
		public int getTypeId() { return 50100031; }
	}

	[ProtoContract]
	public class Proto50100101 : ICmd
	{
		/// <summary>
		/// server_flag is one int. As with every int field here, a negative value takes ten bytes
		/// as a varint.
		/// </summary>
		[ProtoMember(1)] public int server_flag;
		public int getTypeId() { return 50100101; }
	}

	[ProtoContract]
	public class Proto50100633 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		[ProtoMember(2)] public int total_page;
		[ProtoMember(3)] public List<ProtoLeagueItem> league_set = new List<ProtoLeagueItem>();
		public int getTypeId() { return 50100633; }
	}

	[ProtoContract]
	public class Proto50100645 : ICmd
	{
		[ProtoMember(1)] public long car_id;
		public int getTypeId() { return 50100645; }
	}

	[ProtoContract]
	public class Proto50100646 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		public int getTypeId() { return 50100646; }
	}

	[ProtoContract]
	public class Proto50100801 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		[ProtoMember(2)] public int total_times;
		[ProtoMember(3)] public int pack_size;
		/// <summary>
		/// item_list and the other lists here start empty, so a message with no entries decodes to
		/// an empty list, not null.
		/// </summary>
		[ProtoMember(4)] public List<ProtoItem> item_list = new List<ProtoItem>();
		public int getTypeId() { return 50100801; }
	}

	[ProtoContract]
	public class Proto50100802 : ICmd
	{
		[ProtoMember(1)] public int page_index;
		[ProtoMember(2)] public int total_page;
		/// <summary>
		/// apply_list reuses ProtoItem as its element type, the same nested message as item_list in
		/// Proto50100801.
		/// </summary>
		[ProtoMember(3)] public List<ProtoItem> apply_list = new List<ProtoItem>();
		public int getTypeId() { return 50100802; }
	}

	[ProtoContract]
	public class Proto50100805 : ICmd
	{
		[ProtoMember(1)] public int left_times;
		public int getTypeId() { return 50100805; }
	}

	[ProtoContract]
	public class Proto50100807 : ICmd
	{
		/// <summary>
		/// A repeated string field: each record is its own length-prefixed entry, kept in order.
		/// </summary>
		[ProtoMember(1)] public List<string> record_list = new List<string>();
		public int getTypeId() { return 50100807; }
	}

	[ProtoContract]
	public class Proto50100901 : ICmd
	{
		[ProtoMember(1)] public int last_record_type;
		[ProtoMember(2)] public int replay_amount;
		[ProtoMember(3)] public string title;
		[ProtoMember(4)] public string content;
		public int getTypeId() { return 50100901; }
	}

	[ProtoContract]
	public class Proto50100902 : ICmd
	{
		[ProtoMember(1)] public List<ProtoCustomerSVCRecord> record_list = new List<ProtoCustomerSVCRecord>();
		public int getTypeId() { return 50100902; }
	}

	[ProtoContract]
	public class Proto50100903 : ICmd
	{
		[ProtoMember(1)] public int is_summit;
		public int getTypeId() { return 50100903; }
	}

	[ProtoContract]
	public class Proto50100906 : ICmd
	{
		[ProtoMember(1)] public long record_id;
		[ProtoMember(2)] public int evaluate_level;
		public int getTypeId() { return 50100906; }
	}

	[ProtoContract]
	public class Proto80100104 : ICmd
	{
		[ProtoMember(1)] public int brother_id;
		public int getTypeId() { return 80100104; }
	}

	[ProtoContract]
	public class Proto80100105 : ICmd
	{
		[ProtoMember(1)] public string role_name;
		public int getTypeId() { return 80100105; }
	}

	[ProtoContract]
	public class Proto80100107 : ICmd
	{
		/// <summary>
		/// This class has no members, so the encoded body is empty and the message carries nothing
		/// beyond its type id.
		/// </summary>
		public int getTypeId() { return 80100107; }
	}

	[ProtoContract]
	public class Proto80100108 : ICmd
	{
		[ProtoMember(1)] public string leaver_name;
		public int getTypeId() { return 80100108; }
	}

	[ProtoContract]
	public class Proto80100403 : ICmd
	{
		[ProtoMember(1)] public int fb_id;
		public int getTypeId() { return 80100403; }
	}

	[ProtoContract]
	public class Proto80100404 : ICmd
	{
		/// <summary>
		/// ready_info holds one nested ProtoFBReadyInfo per entry, in wire order.
		/// </summary>
		[ProtoMember(1)] public List<ProtoFBReadyInfo> ready_info = new List<ProtoFBReadyInfo>();
		public int getTypeId() { return 80100404; }
	}

	[ProtoContract]
	public class Proto80100901 : ICmd
	{
		/// <summary>
		/// unread_amount is a separate count; nothing here ties it to the length of replay_set.
		/// </summary>
		[ProtoMember(1)] public int unread_amount;
		[ProtoMember(2)] public List<ProtoCustomerSVCRecord> replay_set = new List<ProtoCustomerSVCRecord>();
		public int getTypeId() { return 80100901; }
	}
}
