/*
 * Builds a non-modal debug window of 420 by 580 with a tab pane holding an output tab and the
 * DebugPanel tab. It opens on the DebugPanel tab, and Unity's immediate-mode GUI draws the
 * player's nickname in a text field on top.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class DebugWindow : Window
	{
		public DebugWindow()
		{
			isModel = false;
		}

		public override void show()
		{
			base.show();
			if (btnClose != null)
			{
				btnClose.gameObject.SetActive(value: true);
			}
		}

		protected override void OnStart()
		{
			isScale = false;
			isDispose = true;
			base.gameObject.name = "test";
			setSize(420, 580);
			TabbedPane tabbedPane = UICreate.createTabbedPane(content);
			tabbedPane.setLocation(18, -6);
			tabbedPane.setSize(390, 470);
			tabbedPane.appendTab<OutPutPanel>();
			tabbedPane.appendTab<DebugPanel>();
			// Index 1 is the second tab appended, the DebugPanel.
			tabbedPane.selectedIndex = 1;
		}

		public override void Update()
		{
			base.Update();
		}

		public void OnGUI()
		{
			// The field allows 20 characters, and its returned text is discarded, so edits are not
			// kept.
			GUI.TextField(new Rect(50f, 50f, 100f, 30f), PlayerData.getInstance().data.nickname, 20);
		}
	}
}
