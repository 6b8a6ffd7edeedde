/*
 * Maps command ids to ICmdStruct handlers for struct frames. Registering a command again replaces
 * its handler, and dispatch returns handleNotExist for an unregistered command.
 */
using System.Collections.Generic;

namespace rpc
{
	public interface ICmdStruct
	{
		int cmdHandle(Context cont, int cmd, ByteArray buf);
	}
	public class StructMgr
	{
		static Dictionary<int, ICmdStruct> _structMap = new Dictionary<int, ICmdStruct>();
		public static void registerObject(int cmd, ICmdStruct obj)
		{
			_structMap[cmd] = obj;
		}

		/// <summary>
		/// Returns false when the command had no handler.
		/// </summary>
		public static bool unregisterObject(int cmd)
		{
			if (_structMap.ContainsKey(cmd))
			{
				_structMap.Remove(cmd);
				return true;
			}
			return false;
		}
        public static int dispatch(Context cont, int cmd, ByteArray buf)
        {
            ICmdStruct obj = null;
            _structMap.TryGetValue(cmd, out obj);
            if (obj != null)
            {
                return obj.cmdHandle(cont, cmd, buf);
            }
            return HANDLERETURN.handleNotExist;
        }
	}
}
