/*
 * Shows one faction bag log entry as a single colored line of text. initData casts the data to
 * FactionBagLog and takes the action text from oper. It finds the item to get its name and color,
 * converts the log time to a local date, and joins these into one NGUI-markup label. The label
 * grows in height to fit the text. A line sprite under the text separates entries.
 */
using System;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class FactionJournalCell : DragListCell
{
	/// <summary>
	/// Indexed by item color minus one, so color 1 maps to "ffffff" and color 3 to "ff00f5".
	/// </summary>
	private string[] indexcolorlist = new string[5]
	{
		"ffffff",
		"00a5ff",
		"ff00f5",
		"ff7800",
		"ff1400"
	};

	private UISprite boadSprite;

	private object data;

	public ToolVO Mitem;

	private string uuid;

	private ToolImage icon = null;

	private UILabel mesLabel;

	private FactionBagLog _FactionBagLog;

	protected override void createChildren()
	{
		base.transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUISprite(base.gameObject, "Line", 0f, -26f);
		boadSprite.SetDimensions(300, 6);
		mesLabel = UICreate.createLabelType(base.gameObject, "", 101020, 0, 0, 289, 50, 20);
		mesLabel.pivot = UIWidget.Pivot.TopLeft;
		mesLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		mesLabel.transform.localPosition = new Vector3(-147f, 20f);
		mesLabel.depth = 2;
	}

	public void onAllClick(GameObject go)
	{
	}

	protected override void setData(object v)
	{
		data = v;
		initData();
	}

	private void initData()
	{
		_FactionBagLog = (data as FactionBagLog);
		string operText = "";
		// oper 0 and oper 1 each choose their own language entry, and every other value uses a
		// third one.
		operText = ((_FactionBagLog.oper == 0) ? LanUtil.getValue(108170) : ((_FactionBagLog.oper != 1) ? LanUtil.getValue(108172) : LanUtil.getValue(108171)));
		Mitem = MoreUtil.getVoById(_FactionBagLog.item.itemId.ToString());
		string colorCode = indexcolorlist[Mitem.color - 1];
		// The code treats tm as seconds since the Unix epoch. Adding seven zeros turns seconds
		// into 100-nanosecond ticks, so tm = 60 becomes 600000000 ticks, which is 60 seconds after
		// local midnight on 1 January 1970.
		DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		long ticks = long.Parse(_FactionBagLog.tm + "0000000");
		DateTime dateTime = epoch.Add(new TimeSpan(ticks));
		// The date, player name and action text use the gray-blue color. [-] ends that color
		// before the item name, which is drawn in its quality color.
		mesLabel.text = "[3c646e]" + dateTime.ToString("MM-dd\u3000HH:mm") + _FactionBagLog.name + operText + "[-][" + colorCode + "]" + Mitem.name;
	}

	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}
}
