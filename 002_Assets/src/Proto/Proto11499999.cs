// The Proto messages of family 1499 (1… requests, 5… answers, 8… pushes): protobuf-net contracts, members as their callers use them
using AssemblyCSharp;
using ProtoBuf;

namespace Proto
{
	[ProtoContract]
	public class Proto11499999 : ICmd
	{
		/// <summary>
		/// Member numbers are the protobuf wire tags; renumbering breaks messages exchanged with
		/// peers.
		/// </summary>
		[ProtoMember(1)] public string cmd_name;
		[ProtoMember(2)] public int param1;
		[ProtoMember(3)] public int param2;
		[ProtoMember(4)] public int param3;
		public int getTypeId() { return 11499999; }
	}
}
