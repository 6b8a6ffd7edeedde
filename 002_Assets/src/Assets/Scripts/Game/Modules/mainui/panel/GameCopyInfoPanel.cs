/*
 * Builds a single top-left-anchored description label when BasePanel's start hook runs.
 */
using UnityEngine;
using AssemblyCSharp;

public class GameCopyInfoPanel:BasePanel
{
	private UILabel des;

	protected override void OnStart()
	{
		base.OnStart();
		initUI();
	}

	private void initUI()
	{
		des=UICreate.createLabelType(this.gameObject,"",101,0,0,1,1,20);
		des.pivot=UIWidget.Pivot.TopLeft;
		des.gameObject.transform.localPosition=new Vector3(-93,-32, 0);
		// A fixed width of 233 with ResizeHeight makes long text wrap and grow downward from the
		// top-left pivot.
		des.overflowMethod=UILabel.Overflow.ResizeHeight;
		des.spacingY=2;
		des.SetDimensions(233,20);
	}

	internal void refreshUI(string p)
	{
	}
}
