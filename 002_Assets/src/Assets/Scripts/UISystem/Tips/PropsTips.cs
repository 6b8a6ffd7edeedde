
/// <summary>
/// Base tip for a PropsVO item. initComponet adds type and level labels at the top, plus two text
/// blocks below them, description and gain text, whose height grows with their content. SetData
/// fills these from tempData, hides rows whose value is zero or empty, and stacks the blocks
/// downward: it places each at containMAXHeight, then subtracts the block's measured height.
/// CoupleMallPropsTips calls SetData and then sizes its window from the containMAXHeight this
/// leaves.
/// </summary>
public class PropsTips : TipsBase
{

    #region |||Property Variables|||
    protected UILabel itemKindText;
    protected UILabel itemLvlText;
    protected UILabel itemDesText;
    protected UILabel gainDes;
    protected ItemDetailWindow alq;
    protected PropsVO tempData = null;
    #endregion
    protected override void OnStart()
    {
        SetTipsBG();
    }
    protected override void initComponet()
    {
        base.initComponet();
		// Content starts 120 below the top, and SetData lays the blocks out downward from there.
		SetContentHeight (-120);
        SetSeparator_upHight(-70);
        itemKindText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        itemKindText.transform.localPosition = new UnityEngine.Vector3(110, -58, 0);
        itemKindText.name = "itemKindText";
        itemKindText.depth = 2;
        itemKindText.fontSize = 18;
        itemLvlText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        itemLvlText.transform.localPosition = new UnityEngine.Vector3(110, -84, 0);
        itemLvlText.name = "itemLvlText";
        itemLvlText.depth = 2;
        itemLvlText.fontSize = 18;
        itemDesText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 20);
		// ResizeHeight lets the label grow with its text, so SetData can read the real height
		// after MakePixelPerfect.
		itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemDesText.pivot = UIWidget.Pivot.TopLeft;
		itemDesText.name = "itemDesText";
		itemDesText.SetDimensions (285, 20);
		itemDesText.spacingY = 4;
        itemDesText.fontSize = 18;
        gainDes = UICreate.createLabel(widget, LanUtil.getValue(110045), 0, 0, 100, 30, 20);
        gainDes.pivot = UIWidget.Pivot.TopLeft;
        gainDes.name = "gainDes";
		gainDes.spacingY = 7;
        gainDes.overflowMethod = UILabel.Overflow.ResizeHeight;
		gainDes.SetDimensions (285, 20);
        gainDes.color = UnityEngine.Color.white;
        // Hidden unless the item has gain text.
        gainDes.gameObject.SetActive(false);
        gainDes.fontSize = 18;
    }

    protected virtual void SetData(PropsVO data, ItemDetailWindow fw)
    {
        // Reads the tempData field, not the data parameter, so callers must assign tempData before
        // calling.
        itemImage.Value = tempData;
        itemImage.setPackImageDepth(ItemDetailWindow.depth + 1);
        itemNameText.text = "[" + ToolUtil.QuasInt[tempData.color] + "]" + tempData.name + "[-]";
        if (tempData.kind > 0)
        {
            itemKindText.gameObject.SetActive(true);
            itemKindText.text = CommonConfig.GetItemType(tempData.kind);
        }
        else
        {
            itemKindText.gameObject.SetActive(false);
        }
        if (tempData.use_lvl > 0)
        {
            itemLvlText.gameObject.SetActive(true);
            itemLvlText.text = LanUtil.getValue(110048) + tempData.use_lvl;
        }
        else
        {
            itemLvlText.gameObject.SetActive(false);
        }
        // For ids starting with "304", des is treated as a format string and filled with player
        // level × valueList[0]; a level of 30 and a value of 2.5 give 75.
        if (tempData.id.Substring(0, 3) == "304")
        {
            double i = PlayerData.getInstance().data.lvl * tempData.valueList[0];
            itemDesText.text = string.Format(tempData.des, i);
        }
        else
        {
            itemDesText.text = tempData.des + "\n";
        }
        if (tempData.extractData != null)
        {
            // Appends the extract line; with showPer set, a value of 12 reads as 12%.
            itemDesText.text += FontConfig.makeColorStr(tempData.extractData.name + "：" + (tempData.extractData.showPer ? tempData.extractData.value + "%" : tempData.extractData.value.ToString()), ToolUtil.QuasInt[tempData.extractData.color]) + "\n";
        }
        // Each block is placed at the current containMAXHeight, then its height is subtracted, so
        // the next block starts right below it.
        itemDesText.transform.localPosition = new UnityEngine.Vector3(0, containMAXHeight, 0);
        itemDesText.MakePixelPerfect();
        containMAXHeight -= itemDesText.height;
        if (!string.IsNullOrEmpty(tempData.gainDes))
        {
            gainDes.gameObject.SetActive(true);
            gainDes.text = tempData.gainDes + "\n";
            gainDes.transform.localPosition = new UnityEngine.Vector3(0, containMAXHeight, 0);
            gainDes.MakePixelPerfect();
            containMAXHeight -= gainDes.height;
        }
		// A limitTime of -1 or above 0 shows the limit widget; 0 leaves it in whatever state it
		// already had.
		if (tempData.limitTime == -1) {
			limitTime.gameObject.SetActive(true);
		}
		if (tempData.limitTime > 0) {
			limitTime.gameObject.SetActive(true);
		}
    }
}
