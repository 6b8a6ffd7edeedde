// The Proto messages of family 0200 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto10200001 : ICmd
	{
		[ProtoMember(1)] public string account;
		[ProtoMember(2)] public long role_id;
		public int getTypeId() { return 10200001; }
	}

	[ProtoContract]
	public class Proto10200002 : ICmd
	{
		[ProtoMember(1)] public int channel;
		[ProtoMember(2)] public int type;
		/// <summary>
		/// voice_len is carried separately from vcontent, so nothing here ties it to the array
		/// length.
		/// </summary>
		[ProtoMember(3)] public int voice_len;
		[ProtoMember(4)] public string wcontent;
		/// <summary>
		/// vcontent is raw bytes, written length-prefixed with no text encoding; a null array is
		/// left out.
		/// </summary>
		[ProtoMember(5)] public byte[] vcontent;
		public int getTypeId() { return 10200002; }
	}

	[ProtoContract]
	public class Proto10200003 : ICmd
	{
		/// <summary>
		/// Proto10200003 differs from 10200002 only at tag 1: a long dst_role_id instead of an int
		/// channel.
		/// </summary>
		[ProtoMember(1)] public long dst_role_id;
		[ProtoMember(2)] public int type;
		[ProtoMember(3)] public int voice_len;
		[ProtoMember(4)] public string wcontent;
		[ProtoMember(5)] public byte[] vcontent;
		public int getTypeId() { return 10200003; }
	}

	[ProtoContract]
	public class Proto10200004 : ICmd
	{
		[ProtoMember(1)] public int time_offset;
		public int getTypeId() { return 10200004; }
	}

	[ProtoContract]
	public class Proto10200005 : ICmd
	{
		/// <summary>
		/// peer_role_id is at tag 1 and time_offset at tag 2, while Proto10200004 has time_offset
		/// at tag 1.
		/// </summary>
		[ProtoMember(1)] public long peer_role_id;
		[ProtoMember(2)] public int time_offset;
		public int getTypeId() { return 10200005; }
	}

	[ProtoContract]
	public class Proto10200006 : ICmd
	{
		/// <summary>
		/// voice_id is a long at tag 1; Proto50200006 returns voice_id at the same tag.
		/// </summary>
		[ProtoMember(1)] public long voice_id;
		[ProtoMember(2)] public int channel;
		public int getTypeId() { return 10200006; }
	}

	[ProtoContract]
	public class Proto10200007 : ICmd
	{
		/// <summary>
		/// flaunt_id is a long at tag 1, matching Proto50200007's tag 1.
		/// </summary>
		[ProtoMember(1)] public long flaunt_id;
		public int getTypeId() { return 10200007; }
	}

	[ProtoContract]
	public class Proto50200004 : ICmd
	{
		/// <summary>
		/// Proto50200004, 50200005 and the pushes 80200001 to 80200003 share one form: a list of
		/// ProtoChatInfo at tag 1.
		/// </summary>
		[ProtoMember(1)] public List<ProtoChatInfo> content = new List<ProtoChatInfo>();
		public int getTypeId() { return 50200004; }
	}

	[ProtoContract]
	public class Proto50200005 : ICmd
	{
		[ProtoMember(1)] public List<ProtoChatInfo> content = new List<ProtoChatInfo>();
		public int getTypeId() { return 50200005; }
	}

	[ProtoContract]
	public class Proto50200006 : ICmd
	{
		[ProtoMember(1)] public long voice_id;
		/// <summary>
		/// content is a byte array here, while the chat answers use content for a ProtoChatInfo
		/// list; each class keeps its own meaning.
		/// </summary>
		[ProtoMember(2)] public byte[] content;
		[ProtoMember(3)] public int voice_length;
		public int getTypeId() { return 50200006; }
	}

	[ProtoContract]
	public class Proto50200007 : ICmd
	{
		[ProtoMember(1)] public long flaunt_id;
		/// <summary>
		/// msg is raw bytes, and the type field at tag 3 is a separate int.
		/// </summary>
		[ProtoMember(2)] public byte[] msg;
		[ProtoMember(3)] public int type;
		public int getTypeId() { return 50200007; }
	}

	[ProtoContract]
	public class Proto80200001 : ICmd
	{
		[ProtoMember(1)] public List<ProtoChatInfo> content = new List<ProtoChatInfo>();
		public int getTypeId() { return 80200001; }
	}

	[ProtoContract]
	public class Proto80200002 : ICmd
	{
		[ProtoMember(1)] public List<ProtoChatInfo> content = new List<ProtoChatInfo>();
		public int getTypeId() { return 80200002; }
	}

	[ProtoContract]
	public class Proto80200003 : ICmd
	{
		[ProtoMember(1)] public List<ProtoChatInfo> content = new List<ProtoChatInfo>();
		public int getTypeId() { return 80200003; }
	}

	[ProtoContract]
	public class Proto80200004 : ICmd
	{
		[ProtoMember(1)] public int chat_channel;
		[ProtoMember(2)] public int opra;
		public int getTypeId() { return 80200004; }
	}

	[ProtoContract]
	public class Proto80200006 : ICmd
	{
		[ProtoMember(1)] public int scene_id;
		[ProtoMember(2)] public int shout_id;
		[ProtoMember(3)] public int channel_type;
		/// <summary>
		/// shout_detail_list holds nested ProtoShoutDetail entries at tag 4, after three ints.
		/// </summary>
		[ProtoMember(4)] public List<ProtoShoutDetail> shout_detail_list = new List<ProtoShoutDetail>();
		public int getTypeId() { return 80200006; }
	}

	[ProtoContract]
	public class Proto80200007 : ICmd
	{
		[ProtoMember(1)] public int type;
		/// <summary>
		/// content is a string here, unlike the byte-array content of Proto50200006.
		/// </summary>
		[ProtoMember(2)] public string content;
		public int getTypeId() { return 80200007; }
	}
}
