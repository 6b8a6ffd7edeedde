/*
 * Converts between ProtoMessage objects and ByteArray bytes through the ProtoFactory singleton.
 * MSG_PRINT_ALL combines the encode and decode flags into 3.
 */
using msg;

namespace rpc
{
	public class Protocol
	{
		public const int MSG_PRINT_ENCODE = 0x01;
		public const int MSG_PRINT_DECODE = 0x02;
		public const int MSG_PRINT_ALL = (MSG_PRINT_ENCODE | MSG_PRINT_DECODE);
		static int _msgPrint;
		private static void printMessage(ProtoMessage msg, int msgFlag)
		{
		}
        public static void setMsgPrintFlag(int msgFlag)
        {
            _msgPrint = msgFlag;
        }
        public static ProtoMessage parseFromArray(string msgName, ByteArray buf)
		{
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Copies the bytes from buf.position to the end into a fresh stream without calling a
            // read method on buf.
            stream.Write(buf.data, buf.position, buf.remain);
            ProtoMessage msg = ProtoFactory.Instance().Deserialize(stream, msgName);
            return msg;
		}

		public static ByteArray serializeToArray(ProtoMessage msg, ByteArray buf)
		{
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                ProtoFactory.Instance().Serialize(stream, msg);
                byte[] astream = stream.ToArray();
                // Appends after whatever buf already holds and returns that same buf.
                buf.writeBytes(astream, astream.Length);
                return buf;
            }
		}
	}
}
