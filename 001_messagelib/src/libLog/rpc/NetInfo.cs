/*
 * Holds a connection's netID and a 16-bit netNumber that packs two byte-sized node codes: the
 * source in the high byte and the destination in the low byte. The byte constants are those node
 * codes. Inbound handlers in Operator swap the two halves of the received number.
 */
namespace rpc
{
	public class NetInfo
	{
		public const byte NET_NUMBER_ERROR = 0;
		public const byte NET_NUMBER_CLIENT = 1;
		public const byte NET_NUMBER_BG = 2;
		
		public const byte NET_NUMBER_MANAGER = 11;
		public const byte NET_NUMBER_LOGIN = 21;
		public const byte NET_NUMBER_GATE = 22;
		public const byte NET_NUMBER_CEIL = 31;
		public const byte NET_NUMBER_USER = 23;
		public const byte NET_NUMBER_COMMON = 41;
		
		public const byte NET_NUMBER_TRADE_G = 61;
		public const byte NET_NUMBER_TRADE_S = 62;
		public const byte NET_NUMBER_TRADE_R = 63;
		public const byte NET_NUMBER_TRADE_M = 64;
		
		public const byte NET_NUMBER_GM = 126;
		
		public const byte NET_NUMBER_CHAT = 51;
		public const byte NET_NUMBER_ALL = 127;
		public const byte NET_NUMBER_CROSSMGR = 55;
		
		double _netID;
		short _netNumber;

		public double netID
		{
			get { return _netID; }
			set { _netID = value; }
		}

		public short netNumber
		{
			get { return _netNumber; }
			set { _netNumber = value; }
		}

        /// <summary>
        /// Example: sour 1, des 22 gives 1*256+22 = 278. A sour of 128 or more makes the cast
        /// negative: sour 200, des 0 gives -14336, which NET_NUMBER_toNumber still splits back into
        /// 200 and 0.
        /// </summary>
        public static short NET_NUMBER_toStruct(byte sour, byte des)
        {
            int sourInt = sour;
            int desInt = des;
            sourInt = (sour << 8 | des);
            return (short)sourInt;
        }

        public static void NET_NUMBER_toNumber(short number, out byte sour, out byte des)
        {
            sour = (byte)(number >> 8);
            des = (byte)(number & 0xFF);
        }

        /// <summary>
        /// Example: 278, which holds the pair (1, 22), becomes 22*256+1 = 5633.
        /// </summary>
        public static short NET_NUMBER_toSwap(short number)
        {
            byte sour, des;
            NetInfo.NET_NUMBER_toNumber(number, out sour, out des);
            return NetInfo.NET_NUMBER_toStruct(des, sour);
        }
	}
}
