/*
 * A table cell for one reward tier: a text label, one ToolImage per reward and a claim button.
 * SetData rebuilds the images on every call, so a reused cell never keeps the items of a previous
 * tier. The button is enabled only when draw_flag is 0. A click sends the current theme's index
 * and this tier's index as "S_GetWonderAcitvityAward".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Proto;

/// <summary>
/// 精彩活动的一档奖励 (PRewardItem): 条件说明, 奖励物品, 领取按钮 (draw_flag 0 可领, 1 已领, 2 未达成)
/// </summary>
public class WAAwardCell : XTableViewCell {

	public int BaseDepth = 0;

	private UILabel contentLabel;
	private List<ToolImage> images = new List<ToolImage>();
	private Button getButton;
	private PRewardItem data;

	public override void CreateSubviews (Vector2 boxSize)
	{
		base.CreateSubviews (boxSize);
		contentLabel = UICreate.createBlackLabel(gameObject, "", -270, 30, 100, 30, 20);
		// BaseDepth is read here and in SetData, so it has to be set before these run for it to
		// take effect.
		contentLabel.depth = NGUITools.CalculateNextDepth(gameObject) + BaseDepth;
		getButton = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
		getButton.setLocation(200, -10, -10);
		getButton.setDepth(BaseDepth + 2);
		getButton.onClick = OnGetButtonClick;
	}

	public override void SetData (object data)
	{
		base.SetData (data);
		this.data = data as PRewardItem;
		if (this.data == null || contentLabel == null) return;
		contentLabel.text = this.data.content;
		for (int i = 0; i < images.Count; i++)
			Destroy(images[i].gameObject);
		images.Clear();
		for (int i = 0; i < this.data.reward_set.Count; i++) {
			ToolImage image = UICreate.create<ToolImage>(gameObject, -230 + i * 80, -15, 0);
			image.setPackImageDepth(BaseDepth + 2);
			ToolVO vo = MoreUtil.getVoById(this.data.reward_set[i].id.ToString());
			// The amount is written onto the object MoreUtil returns. An unknown id gives a null
			// vo, and that null is still assigned to the image.
			if (vo != null) vo.counts = this.data.reward_set[i].amount;
			image.Value = vo;
			images.Add(image);
		}
		getButton.enable = this.data.draw_flag == 0;
		// The label key follows draw_flag: 0 uses 110060, 1 uses 110061 and 2 uses 110062.
		getButton.setText(LanUtil.getValue(110060 + this.data.draw_flag));
	}

	private void OnGetButtonClick(GameObject obj) {
		if (data == null || data.draw_flag != 0) return;
		Hashtable award = new Hashtable();
		award["act_index"] = WonderActivityUtil.themeVO.index;
		award["reward_index"] = data.index;
		AppFacade.getInstance().SendNotification("S_GetWonderAcitvityAward", award);
	}

	public override void DestroySubviews ()
	{
		for (int i = 0; i < images.Count; i++)
			if (images[i] != null) Destroy(images[i].gameObject);
		images.Clear();
		contentLabel = null;
		getButton = null;
	}
}
