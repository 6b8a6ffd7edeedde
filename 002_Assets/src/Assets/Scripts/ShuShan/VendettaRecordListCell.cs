/*
 * Draws one kill record: Start builds a background and two labels, then fills them with name,
 * level and kill time. Data set before Start is shown by Start; later sets redraw at once, since
 * nameLabel then exists.
 */
using UnityEngine;
using Proto;

/// <summary>
/// 仇杀记录的一条: 谁 (等级) 什么时候
/// </summary>
public class VendettaRecordListCell : MonoBehaviour
{
	private ProtoKiller _data;
	private UILabel nameLabel;
	private UILabel timeLabel;

	public ProtoKiller data
	{
		get { return _data; }
		set
		{
			_data = value;
			if (nameLabel != null) showData();
		}
	}

	void Start()
	{
		UISprite bg = UICreate.createUISprite(gameObject, "board3_1", 0, 0, null, null);
		bg.SetDimensions(320, 105);
		bg.depth = 1;
		nameLabel = UICreate.createLabel(gameObject, "", -150, 20, 300, 30, 20);
		nameLabel.depth = 2;
		timeLabel = UICreate.createLabel(gameObject, "", -150, -20, 300, 30, 20);
		timeLabel.depth = 2;
		showData();
	}

	private void showData()
	{
		if (_data == null) return;
		nameLabel.text = _data.role_name + "  Lv." + _data.role_level;
		// kill_time is in seconds; multiplying by 1000 gives the milliseconds TimeUtil.getNow
		// takes.
		timeLabel.text = AssemblyCSharp.TimeUtil.getNow((long)_data.kill_time * 1000).ToString("MM-dd HH:mm");
	}
}
