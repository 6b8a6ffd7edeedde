/*
 * Shows a scrollable single-column list of recruitable roles and sends a recruit notification for
 * each role the player has checked. OnStart sizes the window, creates the scroll container and
 * registers a RecruitAvatarMediator. The container's completion callback builds the rest of the UI
 * and the list, then sends "sRecruitNewbie". The list data arrives through onAvatarList, which
 * fills the TileList and resizes the drag collider half a second later. destroy removes the
 * mediator by the same name it was registered under.
 */
using System.Collections.Generic;
using Proto;
using System.Collections;
using System;
using AssemblyCSharp;
using UnityEngine;

namespace AssemblyCSharp
{
	public class RecruitAvatarWindow : Window
	{

		/// <summary>
		/// Kept so that show can register the same instance again after destroy has removed it by
		/// name.
		/// </summary>
		private RecruitAvatarMediator mediator;
		
		private ScrollContainer container;
		private TileList lstRecruit;
		private Button btnRecruit;
		private Button btnClear;
		
		protected override void OnStart() {
			
			setSize(583,570);
			setBGStyle("cellbg1");
			
			container = UICreate.createScrollContainer(content);
			container.dragable = true;
			container.setSize(490,310);
			container.setLocation(36,-82,0);
			// initUI runs only once the container reports completion, so lstRecruit and btnRecruit
			// stay null until then, and onAvatarList and onRecruit need it to have run.
			container.onComplete = initUI;
			
			// The name string must match the one destroy passes to RemoveMediator.
			mediator = new RecruitAvatarMediator("RecruitAvatarMediator",this);
			AppFacade.getInstance().RegisterMediator(mediator);
			
			
		}
		private void initUI(GameObject gameobjec){
			
			content.transform.localPosition = Vector3.zero;
			
			
			UISprite sprBg = UICreate.createUISprite(content,"defaultBaseboard2",290,-212,null,null);
			sprBg.transform.localScale = new Vector3(534,393,1);
			UISprite sprTop = UICreate.createUISprite(content,"titleBg4",286,-48,null,null);
			sprTop.SetDimensions(536,44,1);
			sprTop.depth = 0;
			sprTop.type = UISprite.Type.Sliced;
			
			sprTop = UICreate.createUISprite(content,"defaultBaseboard6",287,-236,null,null);
			sprTop.SetDimensions(504,320,1);
			sprTop.depth = 0;
			sprTop.type = UISprite.Type.Sliced;

			UICreate.createLabel(this.content,LanUtil.getValue("102600"),73,-49,100,30,25).effectStyle = UILabel.Effect.None;
			UICreate.createLabel(this.content,LanUtil.getValue("102601"),281,-49,100,30,25).effectStyle = UILabel.Effect.None;
			UICreate.createLabel(this.content,LanUtil.getValue("102602"),395,-49,100,30,25).effectStyle = UILabel.Effect.None;
			UICreate.createLabel(this.content,LanUtil.getValue(110313),175,-49,100,30,25).effectStyle = UILabel.Effect.None;
			
			lstRecruit = UICreate.createTileList(container.content.gameObject,0, 0);
			lstRecruit.setCell<RecruitAvatarCell>();
			lstRecruit.maxPerLine = 1;
			
			lstRecruit.selectedRule = 1;
			// The number of rows that can be selected is capped by the static
			// FuBenTeamWindow.canRecruitNum, read once when the list is built.
			lstRecruit.maxSelectCount = FuBenTeamWindow.canRecruitNum;
			lstRecruit.cellWidth = 480;
			lstRecruit.cellHeight = 50;
			
			container.setBarLocation(new Vector3(395,-153,0));
			container.setDepth(getParentDepth()+1);
			
			btnRecruit = UICreate.createButton(this.content,LanUtil.getValue("102624"),485,-489,135,60,28);
			btnRecruit.onClick = onRecruit;
			UILabel lblSpend = UICreate.createLabel(this.content,"",0,0,100,30,20);
			lblSpend.alignment = NGUIText.Alignment.Left;
			lblSpend.text = LanUtil.getValue("102625");
			lblSpend.transform.localPosition = new Vector3(27,-445,0);
			lblSpend.fontSize = 24;
			lblSpend.effectStyle = UILabel.Effect.None;
			
			// Sent last, after lstRecruit exists, so the list data that reaches onAvatarList has a
			// list to fill.
			AppFacade.getInstance().SendNotification("sRecruitNewbie",0);
		
		}
		
		/**刷新列表 **/
		public void onAvatarList(List<ProtoRpmRoleInfo> list){
			
			// Copies the typed list into an ArrayList for setListData; an empty list gives an
			// empty TileList.
			ArrayList arr = new ArrayList();
			for(int i=0,len = list.Count ; i < len; ++i){
				
				ProtoRpmRoleInfo model = list[i];
				
				arr.Add(model);
				
			}
			
			
			lstRecruit.setListData(arr);
			
			// Six rows of 50 px take 300 px, which fits the container's 310 px height, so dragging
			// is turned off for six or fewer entries.
			if(arr.Count<=6)container.dragPanel.GetComponent<UIDraggablePanel>().enabled = false;
			// setBox is called by name through Invoke, so renaming the method makes this call fail
			// without any error.
			Invoke("setBox",0.5f);
			
		}
		private void setBox(){
			
			BoxCollider box = container.dragPanel.gameObject.GetComponent<BoxCollider>();
			// With 10 items the box is 480 wide and 50*10/2 = 250 high, centred at (240, -125).
			box.size = new Vector3(lstRecruit.cellWidth,lstRecruit.cellHeight*lstRecruit.items.Count/2,1);
			box.center = new Vector3(lstRecruit.cellWidth/2,-box.size.y/2);
			
		}
		
		public void onAvatarClick(){
			// onRecruit ignores its argument, so null is enough here.
			onRecruit(null);

		}
		public void  onChooseFirst(){
			
			// Returns when the list has not been built or has no rows, because the first child is
			// read directly.
			if(lstRecruit==null||lstRecruit.transform==null ||lstRecruit.transform.childCount==0)
				return;
			RecruitAvatarCell cell = lstRecruit.transform.GetChild(0).GetComponent<RecruitAvatarCell>();
			if(cell != null){
				cell.selected(true);
			}
		}

		private void onRecruit(GameObject g){
			
			int count = 0;
			// Counts cells in transform child order rather than walking the list data, so only
			// cells that exist as children are checked.
			for(int i=0;i < lstRecruit.transform.childCount; ++i){
				
				RecruitAvatarCell cell = lstRecruit.transform.GetChild(i).GetComponent<RecruitAvatarCell>();
				if(cell.isChecked()){
					count ++;
					AppFacade.getInstance().SendNotification("sFubenRecruit", (cell.data as ProtoRpmRoleInfo).role_id);
					
				}
			}
			
			// The window closes only when at least one role was sent; with nothing checked it
			// stays open.
			if(count>0)this.destroy();

		}
		public override void show ()
		{
			base.show ();
			
			if(this.mediator != null) {
				AppFacade.getInstance().RegisterMediator(this.mediator);
			}
		}
		
		public override void destroy ()
		{
			
			base.destroy ();
			// Base teardown runs first, then the mediator is removed by its registered name.
			AppFacade.getInstance().RemoveMediator("RecruitAvatarMediator");
		}
		
	}
}
