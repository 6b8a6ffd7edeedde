/*
 * Holds lists of action names, scene ids, skill ids and newbie ids, all starting empty, plus one
 * hellid value.
 */
using UnityEngine;
using System.Collections.Generic;

public class FunctionAddVO {
		
	public List<string> actionList = new List<string>();
	public List<int> sceneList = new List<int>();
	public List<int> skillList = new List<int>();
	public List<int> newBieList = new List<int>();
	public int hellid = 0;
	
	public FunctionAddVO() {
	}
}
