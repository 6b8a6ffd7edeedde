/*
 * Shows a cleared copy's star sprite, name, clear time and rewards. init stores its arguments and
 * builds everything at once through initUI, so info must be non-null and data must hold "name".
 * Rewards share one row: slot 0 is a fixed item showing formatted exp as text, and info.itemList
 * fills slots 1 onward.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class LimitTreasureOverPanel : MonoBehaviour
{
    private List<string> goodsID = new List<string>();
    private GameObject Parent;
    private Dictionary<string, object> data;
    private UIAtlas atlas;
    private msg.CopyWinResult info;

	public void init(GameObject p, Dictionary<string, object> data, UIAtlas atlas, msg.CopyWinResult info)
	{
		this.Parent = p;
		this.data = data;
		this.atlas = atlas;
		this.info = info;

		initUI();
	}

    private void initUI()
    {
        // The sprite name is info.star followed by "x", so star 3 uses "3x".
        UISprite star = UICreate.createUISprite(Parent.gameObject, info.star + "x", 0, 0, null, atlas);
        star.transform.localPosition = new Vector3(-263, 16, -250);

        UILabel titile = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006) + data["name"], 101, 0, 0, 1, 1, 20);
        titile.fontSize = 24;
        titile.transform.localPosition = new Vector3(-263, -94, -250);
      
        UILabel label = UICreate.createLabelType(Parent.gameObject,
            LanUtil.getValue(181007) + DateUtil.MsToStr(info.passTime, true), 101, 0, 0, 1, 1, 20);
        label.fontSize = 22;
        label.pivot = UIWidget.Pivot.TopLeft;
        label.transform.localPosition = new Vector3(-37, 73, -250);

        UILabel tLabel = UICreate.createLabelType(Parent.gameObject,
           LanUtil.getValue(181008), 101, 0, 0, 1, 1, 20);
        tLabel.fontSize = 22;
        tLabel.pivot = UIWidget.Pivot.TopLeft;
        tLabel.transform.localPosition = new Vector3(-37, 14, -250);

        // Slot 0 passes count 0 with the exp as text, so its count label is hidden and
        // NumberUtil.FormatCount's string is shown instead.
        createItem(0, "3990040000004", 0, NumberUtil.FormatCount((long)info.exp));
        // A null or empty itemList leaves only the exp icon.
        if (info.itemList != null && info.itemList.Count > 0)
        {
            for (int i = 0; i < info.itemList.Count; i++)
            {
                createItem(i + 1, info.itemList[i].itemId.ToString(), info.itemList[i].count);
            }
        }

    }

    /// <summary>
    /// Slots start at x=110 and are 90 units apart, so slot 2 sits at x=290. A non-empty str
    /// replaces the numeric count with that text; an empty str shows count.
    /// </summary>
    private void createItem(int i, string id, long count,string str="")
    {
        ToolImage icon = UICreate.create<ToolImage>(Parent.gameObject, 0, 0, 0);
        icon.Value = MoreUtil.PackVo(id);
        icon.transform.localPosition = new Vector3(110 + i * 90, -22, -250);

        if (string.IsNullOrEmpty(str))
        {
            icon.counts = count;
        }
        else
        {
            icon.isCountLabelShow = false;
            icon.setCountByText(str);
        }
        icon.usePackSize = false;
        icon.w = 72; icon.h = 72;
        icon.setDepth(2);
    }


}
