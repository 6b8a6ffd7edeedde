/*
 * Encodes outgoing frames and decodes incoming ones. Each frame starts with a MessageType byte and
 * then carries header fields and an int body length before the body. Calls carry a message id, the
 * target identity and an operation id. Replies carry the message id. Struct frames carry a command
 * id. invokeAsync records a BindObject with the session, and handleCallBack later matches the
 * reply to it by message id.
 */
using msg;

namespace rpc
{
	public class Operator
	{
		/// <summary>
		/// Every send method shares this buffer and clears it before writing, so a frame must be
		/// fully written before the next send starts.
		/// </summary>
		static ByteArray _sendBuff = new ByteArray(1);
		static ByteArray _readBuff = new ByteArray(1);



		public static void invokeAsync(Context cont, Call call, RpcObject backObj, int timeout = 10)
		{
			if(backObj != null)
            {
                // The session issues a nonzero id that links the reply to backObj. An id of 0
                // marks a call with no bound callback, and Session never issues 0.
                cont.messageId = cont.session.insertBackObject(new BindObject(call.oper, backObj, timeout));
			}
			else
			{
				cont.messageId = 0;
			}
			_sendBuff.clear();
			byte messageType = MessageType.MessageTypeCall;
			_sendBuff.writeByte(messageType);     //协议标记
			_sendBuff.writeInt(cont.messageId);    //上下文标识

			byte identity_len = (byte)call.identity.Length;
			_sendBuff.writeByte(identity_len);    //调用对象ID长度
			_sendBuff.writeString(call.identity);    //调用对象ID

			_sendBuff.writeShort((short)call.oper);        //包ID [cs/sc/cmd+id]

			// The message is serialized into its own buffer first, so its size can be written
			// ahead of its bytes.
			if (call.msg != null)
			{
				ByteArray bbb = new ByteArray(1);
				Protocol.serializeToArray(call.msg, bbb);
				_sendBuff.writeInt(bbb.size);
				_sendBuff.writeBytes(bbb.data, bbb.size);
			}
			else
			{
				_sendBuff.writeInt(0);
			}
			cont.session.rpcBridging.write(cont.netInfo, _sendBuff);
        }


		public static void responseAsync(Context cont, ProtoMessage msg)
		{
			_sendBuff.clear();
			byte messageType = MessageType.MessageTypeCallRet;
			_sendBuff.writeByte(messageType);     //协议标记
			_sendBuff.writeInt(cont.messageId);    //上下文标识

			if (msg != null)
			{
				ByteArray bbb = Protocol.serializeToArray(msg, new ByteArray(1));
				_sendBuff.writeInt(bbb.size);
				_sendBuff.writeBytes(bbb.data, bbb.size);
			}
			else
			{
				_sendBuff.writeInt(0);
			}
			cont.session.rpcBridging.write(cont.netInfo, _sendBuff);
			_sendBuff.clear();
        }

        public static void invokeStruct(Context cont, int cmd, ByteArray buf, int msgType = MessageType.MessageTypeMQ)
        {
			_sendBuff.clear();
			byte messageType = (byte)msgType;
			_sendBuff.writeByte(messageType);				//协议标记

			_sendBuff.writeInt(cmd);	//命令ID
            _sendBuff.writeInt(buf.size);//包大小
            _sendBuff.writeBytes(buf.data, buf.size); //包体
			cont.session.rpcBridging.write(cont.netInfo, _sendBuff);
			_sendBuff.clear();
		}

		public static int handlePacket(Session sess, NetInfo netInfo, ByteArray buf)
		{
			// MQ and SynTime frames share one decoder. Any other type byte yields handleBobyError.
			int messageType = buf.readByte();
			switch (messageType)
			{
				case MessageType.MessageTypeCall:
					return handleCall(sess, netInfo, buf);
				case MessageType.MessageTypeCallRet:
					return handleCallBack(sess, netInfo, buf);
				case MessageType.MessageTypeMQ:
					return handleStruct(sess, netInfo, buf);
                case MessageType.MessageTypeSynTime:
                    return handleStruct(sess, netInfo, buf);
            }
            return HANDLERETURN.handleBobyError;
		}

		public static void handleTimeout(Session sess)
		{
			sess.handleTimeout();
		}

        private static int handleCall(Session sess, NetInfo netInfo, ByteArray buf)
		{
			Context cont = new Context();
			cont.session = sess;
            cont.netInfo = netInfo;
            // Swaps the source and destination bytes on the caller's own NetInfo object, so a
            // reply sent with this context uses the reversed pair.
            cont.netInfo.netNumber = NetInfo.NET_NUMBER_toSwap(cont.netInfo.netNumber);
            Call call = new Call();
			cont.messageId = buf.readInt();        //上下文标识
			int len = buf.readByte();
			call.identity = buf.readString(len);   //调用对象ID
			call.oper = buf.readShort();           //调用对象方法ID
			// Skips the body length. Everything left in buf is the serialized message.
			buf.readInt();
			int ret = ObjectMgr.dispatch(cont, call, buf);
			return ret;
		}


		private static int handleCallBack(Session sess, NetInfo netInfo, ByteArray buf)
		{
			Context cont = new Context();
			cont.session = sess;
            cont.netInfo = netInfo;
            cont.netInfo.netNumber = NetInfo.NET_NUMBER_toSwap(cont.netInfo.netNumber);
            cont.messageId = buf.readInt();        //上下文标识
			buf.readInt();
			// Because the entry is removed here, a late or repeated reply finds nothing and falls
			// through to the Lua hook.
			BindObject backObj = sess.findAndRemove(cont.messageId);
			if (backObj != null)
			{
				backObj.__back(cont, buf);
			}
			else
			{
                if (ObjectMgr.luaHandleCallBack(cont, buf) != HANDLERETURN.handleOk)
				{
					return HANDLERETURN.handleNotExist;
				}
			}
			return HANDLERETURN.handleOk;
        }

		private static int handleStruct(Session sess, NetInfo netInfo, ByteArray buf)
		{
			Context cont = new Context();
			cont.session = sess;
            cont.netInfo = netInfo;
            cont.netInfo.netNumber = NetInfo.NET_NUMBER_toSwap(cont.netInfo.netNumber);
            int cmd = buf.readInt();
			int len = buf.readInt();
			// The declared length must equal the unread bytes exactly. With size 20 and position 9
			// after the type, cmd and length fields, len must be 11.
			if ((buf.size - buf.position) != len)
			{
				return HANDLERETURN.handleLenError;
			}
            
            int ret = StructMgr.dispatch(cont, cmd, buf);
            return ret;
		}

	}
}
