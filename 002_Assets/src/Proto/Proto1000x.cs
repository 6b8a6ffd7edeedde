// The Proto messages of family 1000x (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto10001 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int bind_status;
		[ProtoMember(3)] public int refine_level;
		[ProtoMember(4)] public int luck_value;
		[ProtoMember(5)] public ProtoEquipBasePolish base_polish;
		[ProtoMember(6)] public ProtoEquipPolishStruct extras_attr;
		public int getTypeId() { return 10001; }
	}

	[ProtoContract]
	public class Proto10002 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int bind_status;
		public int getTypeId() { return 10002; }
	}

	[ProtoContract]
	public class Proto10003 : ICmd
	{
		[ProtoMember(1)] public int item_id;
		[ProtoMember(2)] public int bind_status;
		public int getTypeId() { return 10003; }
	}
}
