/*
 * Handles eight incoming task calls, wired like RPCU2CSkill: slots 0 to 7 each hold a
 * RemoteHandler and no response or exception callback. Seven handlers parse the ByteArray into
 * their named message type and pass it, with the Context, to the matching public delegate.
 * limitTaskOpen carries no data and passes only the Context. A null delegate produces an
 * ObjectMgr.trace line, and every handler returns 0 either way.
 */
namespace idlrpc {
	using System;
	using rpc;

	public class RPCU2CTask : RpcObject {
		public const string __identity = "U2CTask";

		public RPCU2CTask(){
			identity = __identity;
			// The same reversed pair as the other U2C classes.
			netNumber = NetInfo.NET_NUMBER_toStruct(23,1);
			// The slot numbers are literals. In this class, only this insert order ties a slot to
			// an operation.
			insert(0,new OperInfo(null, new RemoteHandler(__updateTaskList), null));
			insert(1,new OperInfo(null, new RemoteHandler(__updateTask), null));
			insert(2,new OperInfo(null, new RemoteHandler(__updateJingjieList), null));
			insert(3,new OperInfo(null, new RemoteHandler(__addActionList), null));
			insert(4,new OperInfo(null, new RemoteHandler(__addOnlyItem), null));
			insert(5,new OperInfo(null, new RemoteHandler(__updateActionList), null));
			insert(6,new OperInfo(null, new RemoteHandler(__limitTaskOpen), null));
			insert(7,new OperInfo(null, new RemoteHandler(__updateLimitTime), null));
		}
		public delegate void updateTaskListHandler(Context cont, msg.TaskList msg); /// <param name="msg">msg:TaskList</param>
		public delegate void updateTaskHandler(Context cont, msg.TaskContent msg); /// <param name="msg">msg:TaskContent</param>
		public delegate void updateJingjieListHandler(Context cont, msg.JingjieList msg); /// <param name="msg">msg:JingjieList</param>
		public delegate void addActionListHandler(Context cont, msg.ActionOpenList msg); /// <param name="msg">msg:ActionOpenList</param>
		public delegate void addOnlyItemHandler(Context cont, msg.TaskItemList msg); /// <param name="msg">msg:TaskItemList</param>
		public delegate void updateActionListHandler(Context cont, msg.ActionList msg); /// <param name="msg">msg:ActionList</param>
		/// <summary>
		/// The only delegate in these classes without a message parameter. Its handler receives
		/// nothing but the Context.
		/// </summary>
		public delegate void limitTaskOpenHandler(Context cont); 
		public delegate void updateLimitTimeHandler(Context cont, msg.Double msg); /// <param name="msg">msg:Double</param>

		/// <param name="msg">msg:TaskList</param>
		public updateTaskListHandler updateTaskList;

		/// <param name="msg">msg:TaskContent</param>
		public updateTaskHandler updateTask;

		/// <param name="msg">msg:JingjieList</param>
		public updateJingjieListHandler updateJingjieList;

		/// <param name="msg">msg:ActionOpenList</param>
		public addActionListHandler addActionList;

		/// <param name="msg">msg:TaskItemList</param>
		public addOnlyItemHandler addOnlyItem;

		/// <param name="msg">msg:ActionList</param>
		public updateActionListHandler updateActionList;

		public limitTaskOpenHandler limitTaskOpen;

		/// <param name="msg">msg:Double</param>
		public updateLimitTimeHandler updateLimitTime;


		/// <summary>
		/// Parsing happens before the null check, so it runs even when no delegate will receive the
		/// result.
		/// </summary>
		private int __updateTaskList(Context cont, ByteArray buf){
			msg.TaskList data = (msg.TaskList)Protocol.parseFromArray("TaskList", buf);

			if(updateTaskList != null){
				updateTaskList(cont, data);
			}else{
				ObjectMgr.trace("function updateTaskList must override!");
			}

			return 0;
		}
		private int __updateTask(Context cont, ByteArray buf){
			msg.TaskContent data = (msg.TaskContent)Protocol.parseFromArray("TaskContent", buf);

			if(updateTask != null){
				updateTask(cont, data);
			}else{
				ObjectMgr.trace("function updateTask must override!");
			}

			return 0;
		}
		private int __updateJingjieList(Context cont, ByteArray buf){
			msg.JingjieList data = (msg.JingjieList)Protocol.parseFromArray("JingjieList", buf);

			if(updateJingjieList != null){
				updateJingjieList(cont, data);
			}else{
				ObjectMgr.trace("function updateJingjieList must override!");
			}

			return 0;
		}
		private int __addActionList(Context cont, ByteArray buf){
			msg.ActionOpenList data = (msg.ActionOpenList)Protocol.parseFromArray("ActionOpenList", buf);

			if(addActionList != null){
				addActionList(cont, data);
			}else{
				ObjectMgr.trace("function addActionList must override!");
			}

			return 0;
		}
		private int __addOnlyItem(Context cont, ByteArray buf){
			msg.TaskItemList data = (msg.TaskItemList)Protocol.parseFromArray("TaskItemList", buf);

			if(addOnlyItem != null){
				addOnlyItem(cont, data);
			}else{
				ObjectMgr.trace("function addOnlyItem must override!");
			}

			return 0;
		}
		private int __updateActionList(Context cont, ByteArray buf){
			msg.ActionList data = (msg.ActionList)Protocol.parseFromArray("ActionList", buf);

			if(updateActionList != null){
				updateActionList(cont, data);
			}else{
				ObjectMgr.trace("function updateActionList must override!");
			}

			return 0;
		}
		/// <summary>
		/// buf is never read. No parse happens, so any bytes it holds are ignored.
		/// </summary>
		private int __limitTaskOpen(Context cont, ByteArray buf){
			if(limitTaskOpen != null){
				limitTaskOpen(cont);
			}else{
				ObjectMgr.trace("function limitTaskOpen must override!");
			}

			return 0;
		}
		/// <summary>
		/// Uses the generic Double message type, the same type that several RPCC2URide requests
		/// send.
		/// </summary>
		private int __updateLimitTime(Context cont, ByteArray buf){
			msg.Double data = (msg.Double)Protocol.parseFromArray("Double", buf);

			if(updateLimitTime != null){
				updateLimitTime(cont, data);
			}else{
				ObjectMgr.trace("function updateLimitTime must override!");
			}

			// 0 on both branches, as in every handler of this class.
			return 0;
		}
	}
}
