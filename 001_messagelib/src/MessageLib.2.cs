using System;
using rpc;
using idlrpc;
using System.Runtime.InteropServices;

namespace idlrpc
{
	/// <summary>
	///GirlGod
	/// </summary> 
	public class RPCC2UGirlGod : RpcObject
	{
		public const string __identity = "C2UGirlGod";
		public RPCC2UGirlGod()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		insert(0, new OperInfo(__getGirlGod_response, null, __getGirlGod_exception));

		insert(1, new OperInfo(__promoteGirlGod_response, null, __promoteGirlGod_exception));

		insert(2, new OperInfo(__useXianDan_response, null, __useXianDan_exception));

		insert(3, new OperInfo(__activateHuanxing_response, null, __activateHuanxing_exception));

		insert(4, new OperInfo(__promoteHuanxing_response, null, __promoteHuanxing_exception));

		insert(5, new OperInfo(__changeMode_response, null, __changeMode_exception));

		insert(6, new OperInfo(null, null, null));

		insert(7, new OperInfo(__resolve_response, null, __resolve_exception));

		insert(8, new OperInfo(__autoPromoteGirlGod_response, null, __autoPromoteGirlGod_exception));


		}
		
		///_应答处理
		/// <param name="msg">GirlGod返回结果</param>
		public delegate void getGirlGod_responseHandler(msg.GirlGod msg);
		public getGirlGod_responseHandler getGirlGod_response = null;
		///_异常处理
		public getGirlGod_exceptionHandler getGirlGod_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void getGirlGod_exceptionHandler(int error);
		///_ 获得
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void getGirlGod_async(int time_out=10)
		{
			__async(0, null, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">GirlGodExp返回结果</param>
		public delegate void promoteGirlGod_responseHandler(msg.GirlGodExp msg);
		public promoteGirlGod_responseHandler promoteGirlGod_response = null;
		///_异常处理
		public promoteGirlGod_exceptionHandler promoteGirlGod_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void promoteGirlGod_exceptionHandler(int error);
		///_ 培养
		/// <param name="msg">type参数

		///:1 元神培养丹</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void promoteGirlGod_async(msg.Double msg, int time_out=10)
		{
			__async(1, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void useXianDan_responseHandler(msg.RetCode msg);
		public useXianDan_responseHandler useXianDan_response = null;
		///_异常处理
		public useXianDan_exceptionHandler useXianDan_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void useXianDan_exceptionHandler(int error);
		///_ 使用
		/// <param name="msg">group参数

		///1:元神    pos

		///:dbId

		///数量
		///group参数

		///,2:幻形    pos

		///0</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void useXianDan_async(msg.Double msg, int time_out=10)
		{
			__async(2, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void activateHuanxing_responseHandler(msg.RetCode msg);
		public activateHuanxing_responseHandler activateHuanxing_response = null;
		///_异常处理
		public activateHuanxing_exceptionHandler activateHuanxing_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void activateHuanxing_exceptionHandler(int error);
		///_ 激活幻形
		/// <param name="msg">激活的幻形id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void activateHuanxing_async(msg.Int msg, int time_out=10)
		{
			__async(3, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void promoteHuanxing_responseHandler(msg.RetCode msg);
		public promoteHuanxing_responseHandler promoteHuanxing_response = null;
		///_异常处理
		public promoteHuanxing_exceptionHandler promoteHuanxing_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void promoteHuanxing_exceptionHandler(int error);
		///_ 突破幻形
		/// <param name="msg">突破的幻形id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void promoteHuanxing_async(msg.Int msg, int time_out=10)
		{
			__async(4, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void changeMode_responseHandler(msg.RetCode msg);
		public changeMode_responseHandler changeMode_response = null;
		///_异常处理
		public changeMode_exceptionHandler changeMode_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void changeMode_exceptionHandler(int error);
		///_ 切换状态
		/// <param name="msg">状态

		///1元神状态

		///0幻形状态</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void changeMode_async(msg.Int msg, int time_out=10)
		{
			__async(5, msg, this, time_out);
		}
		
		///_ 是否显示模式
		/// <param name="msg">是否显示</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void isShowMode_async(msg.Bool msg, int time_out=10)
		{
			__async(6, msg, null, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void resolve_responseHandler(msg.RetCode msg);
		public resolve_responseHandler resolve_response = null;
		///_异常处理
		public resolve_exceptionHandler resolve_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void resolve_exceptionHandler(int error);
		///_ 分解物品
		/// <param name="msg">分解物品信息</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void resolve_async(msg.ResolveItem msg, int time_out=10)
		{
			__async(7, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">GirlGodExp返回结果</param>
		public delegate void autoPromoteGirlGod_responseHandler(msg.GirlGodExp msg);
		public autoPromoteGirlGod_responseHandler autoPromoteGirlGod_response = null;
		///_异常处理
		public autoPromoteGirlGod_exceptionHandler autoPromoteGirlGod_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void autoPromoteGirlGod_exceptionHandler(int error);
		///_ 一键培养
		/// <param name="msg">type传入1</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void autoPromoteGirlGod_async(msg.Double msg, int time_out=10)
		{
			__async(8, msg, this, time_out);
		}
		private void __getGirlGod_response(ByteArray buf)
		{
			msg.GirlGod msg = (msg.GirlGod) Protocol.parseFromArray("GirlGod",buf);
			ObjectMgr.response(msg);
			if (getGirlGod_response != null)
			{
				getGirlGod_response(msg);
				return;
			}
			ObjectMgr.trace("function getGirlGod must override!");
		}

		private void __getGirlGod_exception(int err)
		{
			if (getGirlGod_exception != null)
			{
				getGirlGod_exception(err);
				return ;
			}
			ObjectMgr.trace("function getGirlGod must override!");
		}

		private void __promoteGirlGod_response(ByteArray buf)
		{
			msg.GirlGodExp msg = (msg.GirlGodExp) Protocol.parseFromArray("GirlGodExp",buf);
			ObjectMgr.response(msg);
			if (promoteGirlGod_response != null)
			{
				promoteGirlGod_response(msg);
				return;
			}
			ObjectMgr.trace("function promoteGirlGod must override!");
		}

		private void __promoteGirlGod_exception(int err)
		{
			if (promoteGirlGod_exception != null)
			{
				promoteGirlGod_exception(err);
				return ;
			}
			ObjectMgr.trace("function promoteGirlGod must override!");
		}

		private void __useXianDan_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (useXianDan_response != null)
			{
				useXianDan_response(msg);
				return;
			}
			ObjectMgr.trace("function useXianDan must override!");
		}

		private void __useXianDan_exception(int err)
		{
			if (useXianDan_exception != null)
			{
				useXianDan_exception(err);
				return ;
			}
			ObjectMgr.trace("function useXianDan must override!");
		}

		private void __activateHuanxing_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (activateHuanxing_response != null)
			{
				activateHuanxing_response(msg);
				return;
			}
			ObjectMgr.trace("function activateHuanxing must override!");
		}

		private void __activateHuanxing_exception(int err)
		{
			if (activateHuanxing_exception != null)
			{
				activateHuanxing_exception(err);
				return ;
			}
			ObjectMgr.trace("function activateHuanxing must override!");
		}

		private void __promoteHuanxing_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (promoteHuanxing_response != null)
			{
				promoteHuanxing_response(msg);
				return;
			}
			ObjectMgr.trace("function promoteHuanxing must override!");
		}

		private void __promoteHuanxing_exception(int err)
		{
			if (promoteHuanxing_exception != null)
			{
				promoteHuanxing_exception(err);
				return ;
			}
			ObjectMgr.trace("function promoteHuanxing must override!");
		}

		private void __changeMode_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (changeMode_response != null)
			{
				changeMode_response(msg);
				return;
			}
			ObjectMgr.trace("function changeMode must override!");
		}

		private void __changeMode_exception(int err)
		{
			if (changeMode_exception != null)
			{
				changeMode_exception(err);
				return ;
			}
			ObjectMgr.trace("function changeMode must override!");
		}

		private void __resolve_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (resolve_response != null)
			{
				resolve_response(msg);
				return;
			}
			ObjectMgr.trace("function resolve must override!");
		}

		private void __resolve_exception(int err)
		{
			if (resolve_exception != null)
			{
				resolve_exception(err);
				return ;
			}
			ObjectMgr.trace("function resolve must override!");
		}

		private void __autoPromoteGirlGod_response(ByteArray buf)
		{
			msg.GirlGodExp msg = (msg.GirlGodExp) Protocol.parseFromArray("GirlGodExp",buf);
			ObjectMgr.response(msg);
			if (autoPromoteGirlGod_response != null)
			{
				autoPromoteGirlGod_response(msg);
				return;
			}
			ObjectMgr.trace("function autoPromoteGirlGod must override!");
		}

		private void __autoPromoteGirlGod_exception(int err)
		{
			if (autoPromoteGirlGod_exception != null)
			{
				autoPromoteGirlGod_exception(err);
				return ;
			}
			ObjectMgr.trace("function autoPromoteGirlGod must override!");
		}

	}

	/// <summary>
	///GirlGod
	/// </summary> 
	public class RPCU2CGirlGod : RpcObject
	{
		public const string __identity = "U2CGirlGod";
		public RPCU2CGirlGod()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		insert(0, new OperInfo(null, __upGirlGod, null));

		insert(1, new OperInfo(null, __upGirlGodBase, null));

		insert(2, new OperInfo(null, __upXianDan, null));

		insert(3, new OperInfo(null, __upGirlGodHuanXing, null));

		insert(4, new OperInfo(null, __upShowId, null));

		insert(5, new OperInfo(null, __upIsShowMode, null));


		}
		

		///_ GirlGod信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">GirlGod</param>
		public delegate void upGirlGodHandler(Context cont, msg.GirlGod msg);

		///_ GirlGod信息
		public upGirlGodHandler upGirlGod = null;

		///_ 元神信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">GirlGodBase</param>
		public delegate void upGirlGodBaseHandler(Context cont, msg.GirlGodBase msg);

		///_ 元神信息
		public upGirlGodBaseHandler upGirlGodBase = null;

		///_ 仙丹信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Items</param>
		public delegate void upXianDanHandler(Context cont, msg.Items msg);

		///_ 仙丹信息
		public upXianDanHandler upXianDan = null;

		///_ 幻形信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">GirlGodHuanXing</param>
		public delegate void upGirlGodHuanXingHandler(Context cont, msg.GirlGodHuanXing msg);

		///_ 幻形信息
		public upGirlGodHuanXingHandler upGirlGodHuanXing = null;

		///_ 原身id
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Int</param>
		public delegate void upShowIdHandler(Context cont, msg.Int msg);

		///_ 原身id
		public upShowIdHandler upShowId = null;

		public delegate void upIsShowModeHandler(Context cont, msg.Bool msg);

		public upIsShowModeHandler upIsShowMode = null;
		private int __upGirlGod(Context cont, ByteArray buf)
		{
			msg.GirlGod msg = (msg.GirlGod) Protocol.parseFromArray("GirlGod",buf);
				if (upGirlGod != null)
				{
					upGirlGod(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upGirlGod must override!");
				}
			return 0;

		}

		private int __upGirlGodBase(Context cont, ByteArray buf)
		{
			msg.GirlGodBase msg = (msg.GirlGodBase) Protocol.parseFromArray("GirlGodBase",buf);
				if (upGirlGodBase != null)
				{
					upGirlGodBase(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upGirlGodBase must override!");
				}
			return 0;

		}

		private int __upXianDan(Context cont, ByteArray buf)
		{
			msg.Items msg = (msg.Items) Protocol.parseFromArray("Items",buf);
				if (upXianDan != null)
				{
					upXianDan(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upXianDan must override!");
				}
			return 0;

		}

		private int __upGirlGodHuanXing(Context cont, ByteArray buf)
		{
			msg.GirlGodHuanXing msg = (msg.GirlGodHuanXing) Protocol.parseFromArray("GirlGodHuanXing",buf);
				if (upGirlGodHuanXing != null)
				{
					upGirlGodHuanXing(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upGirlGodHuanXing must override!");
				}
			return 0;

		}

		private int __upShowId(Context cont, ByteArray buf)
		{
			msg.Int msg = (msg.Int) Protocol.parseFromArray("Int",buf);
				if (upShowId != null)
				{
					upShowId(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upShowId must override!");
				}
			return 0;

		}

		private int __upIsShowMode(Context cont, ByteArray buf)
		{
			msg.Bool msg = (msg.Bool) Protocol.parseFromArray("Bool",buf);
				if (upIsShowMode != null)
				{
					upIsShowMode(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upIsShowMode must override!");
				}
			return 0;

		}
	}

	/// <summary>
	///PetRide
	/// </summary> 
	public class RPCC2UPetRide : RpcObject
	{
		public const string __identity = "C2UPetRide";
		public RPCC2UPetRide()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		insert(0, new OperInfo(__getPetRideInfo_response, null, __getPetRideInfo_exception));

		insert(1, new OperInfo(__activateRide_response, null, __activateRide_exception));

		insert(2, new OperInfo(__resolveItem_response, null, __resolveItem_exception));

		insert(3, new OperInfo(__addGrade_response, null, __addGrade_exception));

		insert(4, new OperInfo(__changeState_response, null, __changeState_exception));

		insert(5, new OperInfo(__changeRide_response, null, __changeRide_exception));


		}
		
		///_应答处理
		/// <param name="msg">PetRideInfo返回结果</param>
		public delegate void getPetRideInfo_responseHandler(msg.PetRideInfo msg);
		public getPetRideInfo_responseHandler getPetRideInfo_response = null;
		///_异常处理
		public getPetRideInfo_exceptionHandler getPetRideInfo_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void getPetRideInfo_exceptionHandler(int error);
		///_ 同步坐骑信息
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void getPetRideInfo_async(int time_out=10)
		{
			__async(0, null, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void activateRide_responseHandler(msg.RetCode msg);
		public activateRide_responseHandler activateRide_response = null;
		///_异常处理
		public activateRide_exceptionHandler activateRide_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void activateRide_exceptionHandler(int error);
		///_ 激活坐骑
		/// <param name="msg">激活

		///id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void activateRide_async(msg.Int msg, int time_out=10)
		{
			__async(1, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void resolveItem_responseHandler(msg.RetCode msg);
		public resolveItem_responseHandler resolveItem_response = null;
		///_异常处理
		public resolveItem_exceptionHandler resolveItem_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void resolveItem_exceptionHandler(int error);
		///_ 分解
		/// <param name="msg">分解物品信息</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void resolveItem_async(msg.ResolveItem msg, int time_out=10)
		{
			__async(2, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void addGrade_responseHandler(msg.RetCode msg);
		public addGrade_responseHandler addGrade_response = null;
		///_异常处理
		public addGrade_exceptionHandler addGrade_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void addGrade_exceptionHandler(int error);
		///_ 进阶坐骑
		/// <param name="msg">消耗

		///索引</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void addGrade_async(msg.Int msg, int time_out=10)
		{
			__async(3, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void changeState_responseHandler(msg.RetCode msg);
		public changeState_responseHandler changeState_response = null;
		///_异常处理
		public changeState_exceptionHandler changeState_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void changeState_exceptionHandler(int error);
		///_ 幻化状态
		/// <param name="msg">状态

		///0正常状态

		///1幻化状态</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void changeState_async(msg.Bool msg, int time_out=10)
		{
			__async(4, msg, this, time_out);
		}
		
		///_应答处理
		/// <param name="msg">RetCode返回结果</param>
		public delegate void changeRide_responseHandler(msg.RetCode msg);
		public changeRide_responseHandler changeRide_response = null;
		///_异常处理
		public changeRide_exceptionHandler changeRide_exception = null;
		///_异常处理
		/// <param name="error">错误对象</param>
		public delegate void changeRide_exceptionHandler(int error);
		///_ 切换坐骑
		/// <param name="msg">切换坐骑

		///id</param>
		/// <param name="time_out">超时时间,0不回复,-1不休止</param>
		public void changeRide_async(msg.Int msg, int time_out=10)
		{
			__async(5, msg, this, time_out);
		}
		private void __getPetRideInfo_response(ByteArray buf)
		{
			msg.PetRideInfo msg = (msg.PetRideInfo) Protocol.parseFromArray("PetRideInfo",buf);
			ObjectMgr.response(msg);
			if (getPetRideInfo_response != null)
			{
				getPetRideInfo_response(msg);
				return;
			}
			ObjectMgr.trace("function getPetRideInfo must override!");
		}

		private void __getPetRideInfo_exception(int err)
		{
			if (getPetRideInfo_exception != null)
			{
				getPetRideInfo_exception(err);
				return ;
			}
			ObjectMgr.trace("function getPetRideInfo must override!");
		}

		private void __activateRide_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (activateRide_response != null)
			{
				activateRide_response(msg);
				return;
			}
			ObjectMgr.trace("function activateRide must override!");
		}

		private void __activateRide_exception(int err)
		{
			if (activateRide_exception != null)
			{
				activateRide_exception(err);
				return ;
			}
			ObjectMgr.trace("function activateRide must override!");
		}

		private void __resolveItem_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (resolveItem_response != null)
			{
				resolveItem_response(msg);
				return;
			}
			ObjectMgr.trace("function resolveItem must override!");
		}

		private void __resolveItem_exception(int err)
		{
			if (resolveItem_exception != null)
			{
				resolveItem_exception(err);
				return ;
			}
			ObjectMgr.trace("function resolveItem must override!");
		}

		private void __addGrade_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (addGrade_response != null)
			{
				addGrade_response(msg);
				return;
			}
			ObjectMgr.trace("function addGrade must override!");
		}

		private void __addGrade_exception(int err)
		{
			if (addGrade_exception != null)
			{
				addGrade_exception(err);
				return ;
			}
			ObjectMgr.trace("function addGrade must override!");
		}

		private void __changeState_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (changeState_response != null)
			{
				changeState_response(msg);
				return;
			}
			ObjectMgr.trace("function changeState must override!");
		}

		private void __changeState_exception(int err)
		{
			if (changeState_exception != null)
			{
				changeState_exception(err);
				return ;
			}
			ObjectMgr.trace("function changeState must override!");
		}

		private void __changeRide_response(ByteArray buf)
		{
			msg.RetCode msg = (msg.RetCode) Protocol.parseFromArray("RetCode",buf);
			ObjectMgr.response(msg);
			if (changeRide_response != null)
			{
				changeRide_response(msg);
				return;
			}
			ObjectMgr.trace("function changeRide must override!");
		}

		private void __changeRide_exception(int err)
		{
			if (changeRide_exception != null)
			{
				changeRide_exception(err);
				return ;
			}
			ObjectMgr.trace("function changeRide must override!");
		}

	}

	/// <summary>
	///PetRide
	/// </summary> 
	public class RPCU2CPetRide : RpcObject
	{
		public const string __identity = "U2CPetRide";
		public RPCU2CPetRide()
		{
			identity = __identity;
			netNumber = NetInfo.NET_NUMBER_toStruct(23, 1);

		insert(0, new OperInfo(null, __upPetRideInfo, null));

		insert(1, new OperInfo(null, __upPetRide, null));

		insert(2, new OperInfo(null, __upState, null));

		insert(3, new OperInfo(null, __upRideId, null));

		insert(4, new OperInfo(null, __upPetRideExp, null));


		}
		

		///_ PetRide信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">PetRideInfo</param>
		public delegate void upPetRideInfoHandler(Context cont, msg.PetRideInfo msg);

		///_ PetRide信息
		public upPetRideInfoHandler upPetRideInfo = null;

		///_ 坐骑信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">PetRide</param>
		public delegate void upPetRideHandler(Context cont, msg.PetRide msg);

		///_ 坐骑信息
		public upPetRideHandler upPetRide = null;

		///_ 状态信息
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Bool</param>
		public delegate void upStateHandler(Context cont, msg.Bool msg);

		///_ 状态信息
		public upStateHandler upState = null;

		///_ 坐骑id
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Int</param>
		public delegate void upRideIdHandler(Context cont, msg.Int msg);

		///_ 坐骑id
		public upRideIdHandler upRideId = null;

		///_ 坐骑经验的改变
		/// <param name="cont">对端上下文,用于回传,不可修改</param>
		/// <param name="msg">Int</param>
		public delegate void upPetRideExpHandler(Context cont, msg.Int msg);

		///_ 坐骑经验的改变
		public upPetRideExpHandler upPetRideExp = null;
		private int __upPetRideInfo(Context cont, ByteArray buf)
		{
			msg.PetRideInfo msg = (msg.PetRideInfo) Protocol.parseFromArray("PetRideInfo",buf);
				if (upPetRideInfo != null)
				{
					upPetRideInfo(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upPetRideInfo must override!");
				}
			return 0;

		}

		private int __upPetRide(Context cont, ByteArray buf)
		{
			msg.PetRide msg = (msg.PetRide) Protocol.parseFromArray("PetRide",buf);
				if (upPetRide != null)
				{
					upPetRide(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upPetRide must override!");
				}
			return 0;

		}

		private int __upState(Context cont, ByteArray buf)
		{
			msg.Bool msg = (msg.Bool) Protocol.parseFromArray("Bool",buf);
				if (upState != null)
				{
					upState(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upState must override!");
				}
			return 0;

		}

		private int __upRideId(Context cont, ByteArray buf)
		{
			msg.Int msg = (msg.Int) Protocol.parseFromArray("Int",buf);
				if (upRideId != null)
				{
					upRideId(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upRideId must override!");
				}
			return 0;

		}

		private int __upPetRideExp(Context cont, ByteArray buf)
		{
			msg.Int msg = (msg.Int) Protocol.parseFromArray("Int",buf);
				if (upPetRideExp != null)
				{
					upPetRideExp(cont, msg);
				}
				else
				{
					ObjectMgr.trace("function upPetRideExp must override!");
				}
			return 0;

		}
	}
}
