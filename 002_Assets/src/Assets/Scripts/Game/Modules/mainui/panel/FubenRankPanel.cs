/*
 * A rank panel that getInstance creates lazily under the main UI. Every setter calls init first,
 * so the labels, list and page buttons exist whichever setter runs first. setCountDownTxt drives a
 * countdown once a second, and the page buttons ask for another page with "sHegemontAllRank".
 * dispose clears the static instance, so the next getInstance builds a new panel.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 副本里的排行面板 (世界BOSS, 霸业): 标题, 排行列表, 自己的排名, 倒计时;
	/// "page_data" 类型可以翻页 (霸业个人排行)
	/// </summary>
	public class FubenRankPanel : BasePanel
	{
		/// <summary>
		/// Set in the constructor and by getInstance; dispose clears it only when it still points
		/// at this panel.
		/// </summary>
		public static FubenRankPanel instance;
		/// <summary>排行显示的条数</summary>
		public static int fieldNum = 10;

		private UILabel titleText;
		private UILabel[] titles = new UILabel[3];
		private UILabel[] bottoms = new UILabel[3];
		private UILabel countDownLabel;
		private GameObject pageBtns;
		private DragList dragList;
		private string rankType = "all_data";
		private int leftTime;

		public FubenRankPanel()
		{
			instance = this;
		}

		public static FubenRankPanel getInstance()
		{
			if (instance == null)
				instance = UICreate.create<FubenRankPanel>(DataUtils.getMainUIGo, -142, 112);
			return instance;
		}

		private void init()
		{
			// A non-null dragList marks the children as already built.
			if (dragList != null) return;
			titleText = UICreate.createLabel(gameObject, "", 0, 20, 280, 30, 22);
			for (int i = 0; i < 3; i++)
			{
				titles[i] = UICreate.createLabel(gameObject, "", -100 + i * 90, -10, 90, 30, 20);
				bottoms[i] = UICreate.createLabel(gameObject, "", -100 + i * 90, -330, 90, 30, 20);
			}
			dragList = new DragList(gameObject, new Vector4(0, -170, 280, 300), DragList.Vertical, "dragList");
			dragList.setCell<FubenRankListItem>(30, 280, 1, fieldNum, 140, 0);
			dragList.setLocation(0, -30);
			countDownLabel = UICreate.createLabel(gameObject, "", 0, -360, 280, 30, 20);
			pageBtns = UICreate.createGameObject(gameObject, 0, -390, 0);
			UICreate.createUISprite(pageBtns, "reduce", -60, 0, onPrev);
			UICreate.createUISprite(pageBtns, "add", 60, 0, onNext);
			// Follows whatever rank type was chosen before init ran; the default "all_data" hides
			// the buttons.
			pageBtns.SetActive(rankType == "page_data");
		}

		public void show(bool isShow)
		{
			if (isShow)
			{
				init();
				gameObject.SetActive(true);
			}
			else
				dispose();
		}

		/// <summary>"all_data" 全部排行, "page_data" 分页</summary>
		public void setRankType(string type)
		{
			init();
			rankType = type;
			pageBtns.SetActive(type == "page_data");
		}

		/// <summary>排行 (FubenRankVo 的列表)</summary>
		public void setData(List<object> list)
		{
			init();
			// Only the first fieldNum entries are shown: 15 entries with fieldNum 10 keep indexes
			// 0 to 9. GetRange returns a new list, so the caller's list is left untouched.
			if (list.Count > fieldNum)
				list = list.GetRange(0, fieldNum);
			dragList.setListData(list);
		}

		public void setTitle(string index, string name, string value)
		{
			init();
			titles[0].text = index;
			titles[1].text = name;
			titles[2].text = value;
		}

		public void setTitleText(string text, Color color)
		{
			init();
			titleText.text = text;
			titleText.color = color;
		}

		/// <summary>自己的排名</summary>
		public void setBottomText(string index, string name, string value)
		{
			init();
			bottoms[0].text = index;
			bottoms[1].text = name;
			bottoms[2].text = value;
		}

		/// <summary>剩余秒数, 每秒减一</summary>
		public void setCountDownTxt(int seconds)
		{
			init();
			leftTime = seconds;
			CancelInvoke("countDown");
			// Shows the start value at once, then repeats every second starting one second later.
			countDown();
			InvokeRepeating("countDown", 1, 1);
		}

		private void countDown()
		{
			// With 3 seconds it shows 3, 2, 1, 0 and then stops; leftTime still drops to -1 after
			// the last display.
			countDownLabel.text = TimeTransform.getInstance().transSeconds5(leftTime);
			if (leftTime <= 0)
				CancelInvoke("countDown");
			leftTime--;
		}

		private void onPrev(GameObject go)
		{
			AppFacade.getInstance().SendNotification("sHegemontAllRank", HegemontUtil.getfubenRankNextPage(-1));
		}

		private void onNext(GameObject go)
		{
			AppFacade.getInstance().SendNotification("sHegemontAllRank", HegemontUtil.getfubenRankNextPage(1));
		}

		public override void dispose()
		{
			if (instance == this)
				instance = null;
			if (dragList != null)
			{
				dragList.dispose();
				dragList = null;
			}
			base.dispose();
		}
	}
}
