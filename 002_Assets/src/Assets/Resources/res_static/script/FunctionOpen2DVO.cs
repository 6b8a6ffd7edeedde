/*
 * Reads open-prompt text and a content position from keys "0" to "3" of a JSON-like object.
 */
using UnityEngine;

public class FunctionOpen2DVO {
	
	public string topLeft;
	public string title;
	public string content;
	public Vector3 contentPos;

	public FunctionOpen2DVO(object param) {
		topLeft = JsonUtil.getString(param, "0");
		title = JsonUtil.getString(param, "1");
		content = JsonUtil.getString(param, "2");
		contentPos = JsonUtil.getVector3(param, "3");
	}
}
