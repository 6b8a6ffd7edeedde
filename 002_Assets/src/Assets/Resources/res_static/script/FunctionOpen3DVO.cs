/*
 * Reads the model name, folder, display name, description, position, Y rotation and scale from
 * keys "0" to "6" of a JSON-like object.
 */
using UnityEngine;

public class FunctionOpen3DVO {
	
	public string modelName;
	public string modelDir;
	public string desc;
	public string name;
	public Vector3 modelPos;
	public float rotationY;
	public float scale;

	public FunctionOpen3DVO(object param){
		modelName = JsonUtil.getString(param, "0");
		modelDir = JsonUtil.getString(param, "1");
		name = JsonUtil.getString(param, "2");
		desc = JsonUtil.getString(param, "3");
		modelPos = JsonUtil.getVector3(param,"4");
		rotationY = JsonUtil.getFloat(param, "5");
		scale = JsonUtil.getFloat(param, "6");
		// A stored scale of 0 is turned into 1, so the model is never drawn at zero size.
		if(scale == 0)
			scale = 1;
	}
}
