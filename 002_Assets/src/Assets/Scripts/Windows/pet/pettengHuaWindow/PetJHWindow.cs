/*
 * Opens over the pet grow-up panel as a sub-window listing the essence items the player holds and
 * the total experience they would give. InitUI hides the grow-up panel's model and sums each
 * item's count times its "addexp". It then pads the list into whole rows of six and binds it to
 * PetJHCell cells. If the total is zero, the decompose button opens the item-source details for
 * one item. Otherwise it plays each cell's effect, sends "sPromotoPetGrowUp" and closes the window
 * 1.5 seconds later through destroy. destroy restores the model and clears
 * MountAndPetDataCenter.Devourlist.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PetJHWindow:SubWindow
{
	Dictionary<string,object> petDataConfig,ItemData;
	DragList dragList;
	PopupList colorpop,qualitypop;
	UILabel addExp;
	int color = 0;
	int quality;
	/// <summary>
	/// Set in InitUI and cleared in destroy, so it is non-null only while this window is open.
	/// </summary>
	public static PetJHWindow _instance;
int ALLexp = 0;
	bool isselectstar = false;

	protected override void OnStart()
	{
		z = -550;
		petDataConfig = MountEvolutionConfig.getPetConfig();				
		InitUI();			
	}
	public override void destroy()
	{
		if(PetGrowUpPanel._instance!=null){
			PetGrowUpPanel._instance.HidepetModel(true);
		}
		// Cancelling the scheduled call keeps destroy from running again when the window closes
		// before the 1.5-second Invoke fires.
		CancelInvoke("destroy");
		LoadManager.UnloadUnusedAssets();
		MountAndPetDataCenter.Devourlist.Clear ();
		_instance = null;
		base.destroy();
	}
	void InitUI(){
		if(PetGrowUpPanel._instance!=null){
			PetGrowUpPanel._instance.HidepetModel(false);
		}
		_instance = this;
		setSize(600,434);
		abt = LanUtil.getValue(264031);		


		Button decomposeBtn = UICreate.createButton(content, LanUtil.getValue(264055), 503, -328, 154, 56, 28);
		decomposeBtn.name = "decomposeBtn";
		decomposeBtn.setDepth(2);
		decomposeBtn.onClick = OnBtnClick;
		decomposeBtn.setSize(150,54);
		decomposeBtn.FontSize = 28;
		decomposeBtn.effectStyle(UILabel.Effect.None,Color.white);
		decomposeBtn.labelColor = new UnityEngine.Color32(130,70,10,255);


		UISprite bg = UICreate.createUISprite(content,"window_board",302,-120);
		bg.SetDimensions(565,350);
		bg.depth = 0;

		UISprite bg1 = UICreate.createUISprite(content,"board2",302,-263);
		bg1.SetDimensions(565,60);

		ALLexp = 0;
		List<object> temp = JsonUtil.getMiniObject(petDataConfig,"ALLPetjinghua") as List<object>;
		List<object> tempdata = new List<object>();
		int i = 0;
		// Config entries of "0" are skipped. Every other configured item adds counts times addexp
		// to ALLexp, but only items with a positive count are listed. The running total is cast
		// back to int after each addition.
		for(; i < temp.Count; i++)
		{
			if(temp[i].ToString() != "0")
			{
				PackInfoVO voo = PackListUtil.getInstance().getDragInfoVO(temp[i].ToString());
				ALLexp = (int)(ALLexp + voo.counts*JsonUtil.getInt64(PackConfig.getItemByID(temp[i].ToString()),"addexp"));
				if (voo.counts>0)
				{
					tempdata.Add(temp[i]);
				}
			}
		}

		// Pads to at least 18 cells (three rows of six), and otherwise up to the next multiple of
		// 6. For example, 5 held items get 13 blanks, 20 get 4 to make 24, and 24 get none.
		if (tempdata.Count < 18) {
			int m = 18 - tempdata.Count;
			for (i = 0; i < m; i ++) {
				tempdata.Add (0);
			}
		} else {
			int n = tempdata.Count % 6;
			if (n != 0) {
				for(i = 0; i < 6 - n; i++)
				{
					tempdata.Add (0);
				}
			}
		}

		dragList = new DragList(content,new Vector4(212,-92,555,280),DragList.Horizontal,"dragList");
		dragList.setCell<PetJHCell>(90,90,6,6,0f);
		dragList.setLocation(85,2,0);
		dragList.setBarVisible(false);
		int targetDepth = getParentDepth()+1;
		dragList.depth = targetDepth;
		dragList.dragable(true);
		dragList.setListData(tempdata);

		UILabel Tips = UICreate.createLabelType(content,LanUtil.getValue(264078),107024,130,-265,1,1,20);
		Tips.depth = 2;
		Tips.effectStyle = UILabel.Effect.None;

		UISprite exp = UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("magicWeapon","t1"),344,-263,32,32);
		exp.depth = 2;
		UILabel addExp = UICreate.createLabelType(content,"",129024,250,-266,1,1,20);
		addExp.pivot = UIWidget.Pivot.Left;
		addExp.text = ALLexp.ToString();
		addExp.effectStyle = UILabel.Effect.None;

		UILabel Tips1 = UICreate.createLabelType(content,"",107022,20,-320,1,1,20);
		Tips1.depth = 2;
		Tips1.pivot = UIWidget.Pivot.Left;
		Tips1.text = LanUtil.getValue(LanUtil.getValue(310235));
		Tips1.effectStyle = UILabel.Effect.None;
	}

	void OnBtnClick(UnityEngine.GameObject go){
		if (go.transform.name == "decomposeBtn") {
			// A zero total means there is nothing to convert, so the source details for one item
			// open instead and the window stays.
			if(ALLexp == 0)
			{
				ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.getVoById("3250040010001"));
				return;
			}			
			PetJHCell Cell;
			foreach (ListCell cell in dragList.getTileList.cellList) {
				Cell = cell  as PetJHCell;
				Cell.Playeffect();
			}

			// The notification goes out at once, while the window and its cell effects stay up for
			// 1.5 seconds until destroy runs.
			Invoke("destroy", 1.5f);
			AppFacade.getInstance().SendNotification("sPromotoPetGrowUp");
		}
	}
}
