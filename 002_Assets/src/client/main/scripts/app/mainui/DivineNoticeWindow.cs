/*
 * Fills a fixed-size window once, at start, with one line per divine record, showing the role name
 * and the coloured item name, in list order.
 */
using UnityEngine;
using Proto;

namespace AssemblyCSharp
{
	/// <summary>
	/// 渡劫公告窗口: 最近谁渡劫得了什么 (DivineUtil.messageListDic)
	/// </summary>
	public class DivineNoticeWindow : Window
	{
		private UILabel messageLabel;

		protected override void OnStart()
		{
			setSize(460, 300);
			gameObject.name = "divinenotice";
			messageLabel = UICreate.createLabelType(content, "", 101, 30, -30, 400, 240, 20);
			string text = "";
			// An empty list leaves the label empty.
			foreach (ProtoDivineRecord record in DivineUtil.messageListDic)
				text += record.role_name + " " + ToolUtil.getItemNameWithColorById(record.item_id.ToString()) + "\n";
			messageLabel.text = text;
		}
	}
}
