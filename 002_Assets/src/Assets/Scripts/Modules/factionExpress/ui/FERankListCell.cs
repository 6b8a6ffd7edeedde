/*
 * One row of the faction express ranking list. createChildren builds a divider sprite and five
 * centered, shadowed labels at fixed x offsets; setData then fills four of them from a
 * FubenRankVo, and clean drops the widget references.
 */
using UnityEngine;
using AssemblyCSharp;

public class FERankListCell : DragListCell
{
	private UISprite bgSprite;                  //背景
	
	private UILabel tempLable;                  //表头
	private UILabel indexLabel;                 //排行
	private UILabel nameLabel;                  //玩家姓名
	private UILabel scoreLabel;                 //评分
	private UILabel awardLabel;					//奖励

	protected override void createChildren()
	{
		// Each widget is built only while its field is null, so repeated createChildren calls add
		// no duplicates.
		if(bgSprite == null)
		{
			bgSprite = UICreate.createUISprite(gameObject, "cutoffRule2", 174, -30);            //设置为861，3     
			bgSprite.name = "BgSprite";
			bgSprite.SetDimensions(861, 3);
			// CalculateNextDepth places each widget above those already under this cell, so
			// creation order sets the stacking.
			bgSprite.depth = NGUITools.CalculateNextDepth(gameObject);
		}
		if(tempLable == null)
		{
			// Created with empty text and never written by setData; it sits 22 units above the
			// row's labels.
			tempLable = UICreate.createLabel(gameObject, "", 0,0, 100, 30, 20);
			tempLable.pivot = UIWidget.Pivot.Center;
			tempLable.transform.localPosition  = new Vector3(-163, 22);
			tempLable.name = "tempLable";

			UICreate.addlabelShadow(tempLable);
		}
		if(indexLabel == null)
		{
			indexLabel = UICreate.createLabel(gameObject, "label", 0,0,100,30,20);
			indexLabel.pivot = UIWidget.Pivot.Center;
			indexLabel.fontSize = 22;
			indexLabel.transform.localPosition = new Vector3(-163, 0);
			indexLabel.name = "IndexLabel";
			indexLabel.depth = NGUITools.CalculateNextDepth(gameObject);

			UICreate.addlabelShadow(indexLabel);
		}
		if(nameLabel == null)
		{
			nameLabel = UICreate.createLabel(gameObject, "label", 0,0,100,30,20);
			nameLabel.pivot = UIWidget.Pivot.Center;
			nameLabel.fontSize = 22;
			nameLabel.transform.localPosition = new Vector3(-1, 0);
			nameLabel.name = "NameLabel";
			nameLabel.depth = NGUITools.CalculateNextDepth(gameObject);

			UICreate.addlabelShadow(nameLabel);
		}
		if(scoreLabel == null)
		{
			scoreLabel = UICreate.createLabel(gameObject, "label", 0,0,100,30,20);
			scoreLabel.pivot = UIWidget.Pivot.Center;
			scoreLabel.fontSize = 22;
			scoreLabel.transform.localPosition = new Vector3(181, 0);
			scoreLabel.name = "ScoreLabel";
			scoreLabel.depth = NGUITools.CalculateNextDepth(gameObject);

			UICreate.addlabelShadow(scoreLabel);
		}

		if (awardLabel == null) {
			awardLabel = UICreate.createLabel(gameObject, "label", 0,0, 100, 30, 20);
			awardLabel.pivot = UIWidget.Pivot.Center;
			awardLabel.fontSize = 22;
			awardLabel.transform.localPosition  = new Vector3(392,0);
			awardLabel.name = "AwardLabel";
			awardLabel.depth = NGUITools.CalculateNextDepth(gameObject);

			UICreate.addlabelShadow(awardLabel);
		}
		// The base setup runs only after these widgets exist.
		base.createChildren();
	}
	
	protected override void setData(object data)
	{
		FubenRankVo vo = data as FubenRankVo;
		// Data that is not a FubenRankVo is ignored, and the labels keep their previous text.
		if (vo == null) return;
		indexLabel.text = vo.index.ToString();
		nameLabel.text = vo.name.ToString();
		// The score column shows px and the award column shows py, as FERankProxy fills them from
		// pixel_x and pixel_y.
		scoreLabel.text = vo.px.ToString();
		awardLabel.text = vo.py.ToString ();
	}
	
	public override void clean()
	{
		// Only references are cleared, so a later createChildren would build fresh widgets because
		// the null checks pass again.
		bgSprite = null;
		indexLabel = null;
		nameLabel = null;
		scoreLabel = null;
		awardLabel = null;
	}
}
