/*
 * Describes one function-open entry: ids, resource names, open mode with its parameter, a target
 * and a nested unlock condition of task id and level.
 */
using UnityEngine;

public class FunctionOpenVO {
	
	public string id;
	//类型只有两种，副本之类的开放，还有功能开放
	public string type;
	public string name;
	public string resName;
	public string targetResName;
	public bool isFly = false;
	public FunctionOpenMode openMode;
	public object modeParam;
	public int target;
	public Condition condition;

	public FunctionOpenVO() {
		// The condition is created up front, so callers can set its fields without a null check.
		this.condition = new Condition();
	}

	public class Condition{
		public string taskid;
		public int level;
	}
}
