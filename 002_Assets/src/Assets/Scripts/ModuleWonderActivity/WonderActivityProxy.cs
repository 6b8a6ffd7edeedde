/*
 * Sends activity requests on the default connection and handles their responses. The constructor
 * registers handlers for the two response codes. sGetWonderActivityInfo records the requested
 * index and sends the request. Its response handler stores themeVO, the ticks and the title list
 * in WonderActivityUtil, then sends the refresh notification that the mediator turns into a window
 * update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;

public class WonderActivityProxy : PureMVC.Patterns.Proxy {

	public static string NAME = "WonderActivityProxy";
	private IConnection connection;

	public WonderActivityProxy() : base(NAME) {
		connection = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("51400007",rGetWonderActivityInfo);
		MsgUtil.addEventListener("51400008",rGetWonderActivityAward);
	}

	public void sGetWonderActivityInfo(int index) {
		Proto11400007 request = new Proto11400007();
		request.act_index = index;
		// Stored at send time, so the refresh that follows the response reselects the requested
		// theme cell.
		WonderActivityUtil.lastIndex = index;
		connection.sendMsg(request);
	}

	private void rGetWonderActivityInfo(object data) {
		// A nonzero error code leaves all shared state unchanged and sends no refresh.
		if ((data as ByteCode).getErrorCode() == 0) {
			Proto51400007 response = MsgUtil.unSerialize((data as ByteCode).getBody(),typeof(Proto51400007)) as Proto51400007;
			WonderActivityUtil.themeVO = WAThemeVO.ConvertPActTypeItem(response.act_detail);
			WonderActivityUtil.startTick = response.act_detail.start_tick;
			WonderActivityUtil.stopTick = response.act_detail.stop_tick;
			// Replaces the list with a single entry, so the theme table shows only the current
			// activity's content.
			WonderActivityUtil.titleList = new List<object> { response.act_detail.content };
			// Sent after all the fields above are set, because UpdataWAPanel reads them straight
			// away.
			AppFacade.getInstance().SendNotification("L_RefleshWonderActivityPanel");

		}
	}

	public void sGetWonderActivityAward(object data) {
		Hashtable award = data as Hashtable;
		Proto11400008 request = new Proto11400008();
		// Both keys must hold boxed ints. A missing key or a different numeric type throws during
		// the unbox.
		request.act_index = (int)award["act_index"];
		request.reward_index = (int)award["reward_index"];
		connection.sendMsg(request);
	}

	private void rGetWonderActivityAward(object data) {
		if ((data as ByteCode).getErrorCode() == 0) {

		}
	}

}
