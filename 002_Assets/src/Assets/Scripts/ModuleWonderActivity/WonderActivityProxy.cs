using UnityEngine;
using System.Collections;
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
	}

	private void rGetWonderActivityInfo(object data) {
		if ((data as ByteCode).getErrorCode() == 0) {
			Proto51400007 response = MsgUtil.unSerialize((data as ByteCode).getBody(),typeof(Proto51400007)) as Proto51400007;

		}
	}

	public void sGetWonderActivityAward(object data) {
		Hashtable award = data as Hashtable;
		Proto11400008 request = new Proto11400008();
	}

	private void rGetWonderActivityAward(object data) {
		if ((data as ByteCode).getErrorCode() == 0) {

		}
	}

}
