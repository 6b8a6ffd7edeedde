/*
 * Holds one network message as an 8-byte head and a body of the given length. The head's first
 * four bytes read as the message type id and the next four as the error code.
 */
using System;

namespace AssemblyCSharp
{
    public class ByteCode
    {
        private byte[] _head;
        private byte[] _body;

        public ByteCode(int body_length)
        {
            _head = new byte[8];
            _body = new byte[body_length];
        }

        //消息ID，数据是后台开发人员提供，长度 4位
        public int getTypeId()
        {

            return BitConverter.ToInt32(getHead(), 0);
        }

        //ErrorCode  错误代码   长度 4位
        public int getErrorCode()
        {
            byte[] errorCodes = getHead();
            // Reads bytes 4 to 7 with BitConverter, so byte order follows the machine; a replaced
            // head shorter than 8 bytes throws.
            return BitConverter.ToInt32(errorCodes, 4);
        }

        public byte[] getHead()
        {
            return _head;
        }

        public void setHead(byte[] value)
        {
            _head = value;
        }

        public byte[] getBody()
        {
            return _body;
        }

        public void setBody(byte[] value)
        {
            _body = value;
        }

        //消息总长度（可选择实现）
        public int getLength()
        {
            return _head.Length + _body.Length;
        }
    }
}
