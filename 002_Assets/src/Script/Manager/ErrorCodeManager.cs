/*
 * Routes RPC response codes to ErrorUtil and shows the text of each code not marked silent as
 * floating text.
 */
using UnityEngine;

class ErrorCodeManager
{
	public void init ()
	{
				rpc.ObjectMgr.responseCodeHandler = new rpc.ObjectMgr.responseCodeDele (responseCode);
	}

	private void responseCode (int code)
	{
		
		if (!ErrorUtil.isUnAlert (code)) {
			
				FloatTextControl.Show (ErrorUtil.getValue (code), 2);
		}
	}
}
