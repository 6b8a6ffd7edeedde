using System;

namespace AssemblyCSharp
{
    //a ByteCode on the wire, next to the rpc packets of Connection.rpcWrite ([int32 length][int16 net number][rpc body]):
    //[int32 length = 10 + body][int16 -1 in the net number's place][int32 type id][int32 error code][body], little-endian
    public static class ByteCodeFrame
    {
        public const short NET_NUMBER = -1;

        public static byte[] encode(int typeId, int errorCode, byte[] body)
        {
            byte[] frame = new byte[14 + body.Length];
            BitConverter.GetBytes(10 + body.Length).CopyTo(frame, 0);
            BitConverter.GetBytes(NET_NUMBER).CopyTo(frame, 4);
            BitConverter.GetBytes(typeId).CopyTo(frame, 6);
            BitConverter.GetBytes(errorCode).CopyTo(frame, 10);
            body.CopyTo(frame, 14);
            return frame;
        }

        //a packet without its length (as ByteArrayBuffer.split gives it): its ByteCode, or null for an rpc packet
        public static ByteCode decode(byte[] packet)
        {
            if (BitConverter.ToInt16(packet, 0) != NET_NUMBER) return null;
            ByteCode bc = new ByteCode(packet.Length - 10);
            Array.Copy(packet, 2, bc.getHead(), 0, 8);
            Array.Copy(packet, 10, bc.getBody(), 0, packet.Length - 10);
            return bc;
        }
    }
}
