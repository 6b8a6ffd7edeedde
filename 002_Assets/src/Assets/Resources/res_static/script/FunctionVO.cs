/*
 * Pairs a function name with its state, and ToString prints them as "name :state".
 */
using UnityEngine;

public class FunctionVO {
	
	public string name;
	public FunctionState state;
	
	public override string ToString() {
		string str = string.Format( name + " :" + state);
		return str;
	}
}
