/*
 * Opens the wedding-time picker: a header of eight column labels with separator lines, over a
 * horizontal DragList of 50 ChoiceWeddingBCell rows numbered 1 to 50. The list's panels are
 * published on MarryManager before the cell type is set, because the cells read them when they are
 * created and while they update.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

//选择婚礼时间
public class ChoiceWeddingTimeWindow : SubWindow
{
	private DragList dragList;
	private string[] indexlist={LanUtil.getValue("102122"),LanUtil.getValue("102123"),LanUtil.getValue("102124"),
		LanUtil.getValue("102125"),LanUtil.getValue("102126"),LanUtil.getValue("102127"),LanUtil.getValue("102128"),LanUtil.getValue("102129")};
	protected override void OnStart(){
		z=-550;
		InitUI ();
	}

	//卸载
	public override void destroy(){
		LoadManager.UnloadUnusedAssets ();

		base.destroy();
	}

	private void InitUI () {
		abt = LanUtil.getValue (286010);
		updateReaderQ(3400);

		setSize (810, 525);
		styleName = styleType;
		UICreate.createUISprite(content,"cj-slk", 406, -214, null,null).SetDimensions(760, 450);

		UISprite indexBack = UICreate.createUISprite(content, "cj_jinducao2_cheng", 406, 34, null, null);
		indexBack.SetDimensions (758, 46);
		indexBack.depth = 1;

		// Separators start from the second column, e.g. i=1 puts a line at x 124 and i=7 at x 694;
		// labels step by 94 from x 78.
		for (int i = 0; i < 8; i++) {
			if (i!=0) {
				
				UIAtlasImage line =  UICreate.createUIAtlasImage (content, UrlManager.ModuleAtlasPath ("marry", "hyyy_line"), 124 + 95 * (i - 1), -190, 3, 488);
				line.setDepth (2);
			}

			UILabel tempLabel = UICreate.createLabelType (content, indexlist[i], 101020, 78 + 94 * i, 32, 1, 1, 20);
			tempLabel.depth = 2;
		}

		//创建下滑列表
		dragList = new DragList(content, new Vector4(0, -204, 760, 450), DragList.Horizontal, "dragList");
		// These must be set before setCell, since ChoiceWeddingCell and ChoiceWeddingBCell read
		// them.
		MarryManager.GetInstance ().curUIDraggablePanel = dragList.uiDPanel;
		MarryManager.GetInstance ().curuiPanel=dragList.uiPanel;
		dragList.setCell<ChoiceWeddingBCell>(45, 760, 1, 1, 0f, 0);
		dragList.setLocation(406, -11, 0);
		dragList.getTileList.sorting = UIGrid.Sorting.FastCustom;
		dragList.SetDragEffect(UIDraggablePanel.DragEffect.None);
		dragList.setBarVisible(false);
		dragList.dragable(true);
		dragList.depth = getParentDepth() + 1;

		initdata ();
	}

	protected override void OnLaterStart() {
		base.OnLaterStart ();
		btnClose.transform.localPosition = new Vector3(w - 17, 23, -0.01f);
	}

	public void  initdata(){
		List<object> list=new List<object> ();
		// Row values run from 1 to 50 and become each row's index for the WeddingState lookup and
		// the time config key.
		for(int i=1;i<=50;i++){
			list.Add (i);
		}
		dragList.setListData (list);
	}

	//关闭页面
	private void OnBtnClick(GameObject go) {
		destroy();
	}
}
