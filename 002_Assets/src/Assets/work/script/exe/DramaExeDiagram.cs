/*
 * Disables movement and adds a depth-20 panel under the main UI; onClick calls onOver and destroys
 * the clicked object.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeDiagram
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public void start() {
		DramaControl.getInstance ().canMove = false;
		UIPanel panel;
		panel = NGUITools.AddChild<UIPanel> (DataUtils.getMainUIGo);
		panel.depth = 20;
	}

	private void onClick(GameObject g){
		onOver (null);
		Object.Destroy (g);
	}
}
