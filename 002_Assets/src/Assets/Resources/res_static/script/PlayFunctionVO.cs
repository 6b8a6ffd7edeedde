/*
 * Carries one function-open event to play: its open type, key and data.
 */
using UnityEngine;

public class PlayFunctionVO {
	

	public FunctionOpenType type;
	public string key;
	public object data;
	
}
