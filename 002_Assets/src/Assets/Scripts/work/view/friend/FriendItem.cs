/*
 * Builds and fills one row of a friend list. createChildren lays out the background, portrait,
 * name, level, a hidden position label, the intimacy image and count, and a flower button only if
 * the static showSendFlowerButton flag is set before the row is built. setData then fills these
 * widgets from a FriendVO and shows or hides parts by the shared FriendUtil.currentWinIndex,
 * creating a check box only in the friend-manage window. A click on the row or portrait flips that
 * check box, or, when there is none, publishes the row's data and moves the highlight from
 * FriendWindow.instance.currentSelect to this row.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class FriendItem: DragListCell
	{
		private	UILabel playerNameLabel;
		private	UILabel lvLabel;
		private UISprite headImage;
		private CheckBox checkBox;
		private UISprite itemBg;
		private UILabel posLabel;
		public static bool showSendFlowerButton = false;
		private UIAtlasSimpleBg intimacyimg = null;
		private UILabel intimacylvl = null;
		private Button flowerBnt = null;
		
		public FriendItem ()
		{
		}

		protected override void createChildren ()
		{

			// Clicks on the whole row go to onAllClick; the portrait has its own listener that
			// also ends in onAllClick.
			onClick = onAllClick;
			// Each widget is created only while its field is null, so calling createChildren again
			// does not duplicate what is already built.
			if (itemBg == null) {
				itemBg = UICreate.createUISprite(gameObject,"defaultBaseboard6",182,0);
				itemBg.SetDimensions(428,95);
				itemBg.depth = NGUITools.CalculateNextDepth(gameObject);
				itemBg.name = "itemBg";
			}

			if (headImage == null) {
				headImage = UICreate.createUISprite(gameObject,"u1_f",13,0);
				headImage.SetDimensions(PackUtil.packImageWidth+8,PackUtil.packImageHeight+8);
				headImage.name = "HeadImage";
				headImage.gameObject.AddComponent<UIEventListener>().onClick = onHeadImageClick;
				headImage.depth = NGUITools.CalculateNextDepth(gameObject);
			}
			
			if(playerNameLabel == null)
			{
				playerNameLabel = UICreate.createLabel(gameObject, "label" ,0, 0,100,30); 
				playerNameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				playerNameLabel.name = "playerNameLabel";
				playerNameLabel.fontSize = 22;
				playerNameLabel.transform.localPosition = new Vector3(61.3f,15,0);
				playerNameLabel.SetDimensions(220,30);
			}

			if(lvLabel == null)
			{
				lvLabel = UICreate.createLabel(gameObject, "label" ,0, 0,100,30); 
				lvLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				lvLabel.name = "lvLabel";
				lvLabel.fontSize = 20;
				lvLabel.transform.localPosition = new Vector3(68,-18,0);
				lvLabel.SetDimensions(150,30);
			}

			if(posLabel == null)
			{
				posLabel = UICreate.createLabel(gameObject, "label" ,0, 0,100,30); 
				posLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				posLabel.name = "posLabel";
				posLabel.overflowMethod = UILabel.Overflow.ClampContent;
				posLabel.SetDimensions(190,20);
				posLabel.transform.localPosition = new Vector3(275,0,0);
				// Hidden by default; setData shows it only in the nearby and foes windows.
				posLabel.gameObject.SetActive(false);
			}

			//亲密度图鉴
			if(intimacyimg == null)
			{
				intimacyimg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath ("wedding", "red"),222,0,72,60,0);
				// A filled sprite with vertical fill, so its fill amount decides how much of the
				// image shows.
				intimacyimg.type = UISprite.Type.Filled;
				intimacyimg.fillDirection = UISprite.FillDirection.Vertical;
				intimacyimg.depth = NGUITools.CalculateNextDepth(gameObject);
				intimacyimg.gameObject.AddComponent<BoxCollider>().size = new Vector3(72,60,0);
				intimacyimg.autoResizeBoxCollider = true;
				intimacyimg.name = "intimacyimg";
				intimacyimg.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(delegate() {
					TipsPanel.getInstance().ShowWindow (LanUtil.getValue(107900),"",425,325);
				}));
	
			}
			if(intimacylvl == null)
			{
				intimacylvl = UICreate.createLabel(gameObject, "0" ,190, 0,100,30);
				intimacylvl.SetDimensions(58,18);
				intimacylvl.overflowMethod = UILabel.Overflow.ShrinkContent;
				intimacylvl.alignment = NGUIText.Alignment.Center;
				// The chained assignment also raises playerNameLabel to this newest depth.
				intimacylvl.depth = playerNameLabel.depth = NGUITools.CalculateNextDepth(gameObject);
				intimacylvl.name = "intimacylvl";
			}

			// The flag is read only here, at build time; FriendManager clears it before making its
			// list, so those rows get no button.
			if (showSendFlowerButton) {
				if (flowerBnt == null) {
					flowerBnt = UICreate.createButton(gameObject, LanUtil.getValue(110295), 325, 0, 154, 56, 28);
					flowerBnt.setDepth(NGUITools.CalculateNextDepth(gameObject));
					flowerBnt.onClick = OnClickFlowerButton;
					flowerBnt.name = "flowerBnt";
				}
			}
			// Keeps x and y and sets the row's z to -10.
			gameObject.transform.localPosition  = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y,-10);
			base.createChildren ();
		}

		/// <summary>
		/// Needs createChildren to have run first, since intimacyimg is created there.
		/// </summary>
		public void SetIntimacy(string spriteName)
		{
			intimacyimg.spriteName = spriteName;
		}
		private void onHeadImageClick(GameObject go)
		{
            AudioUtil.biaoqianClickBtnSound();
			onAllClick(go);
		}

		public void onAllClick(GameObject go)
		{
			AudioUtil.biaoqianClickBtnSound();
			// A check box exists only after setData ran in the friend-manage window; there a click
			// just toggles it and puts back the unselected background sprite.
			if(checkBox != null)
			{
				Selected = !Selected;
                SetSelected(false);
			}else
			{
				//添加好友推送信息
				if(FriendUtil.currentWinIndex == FriendUtil.TYPE_FIND_FRIEND_WINDOW)
				{
					// data must be a FriendVO here; in the find-friend window it becomes the
					// current push info with priority 4.
					FriendUtil.currentFriendPushInfo = data as FriendVO;
					FriendUtil.currentFriendPushInfo.priority = 4;
				}
				AppFacade.getInstance().SendNotification("sClickMainFriendItem",data);
				//修改显示状态
                if (FriendWindow.instance.currentSelect != null) FriendWindow.instance.currentSelect.SetSelected(false);
                // Only one row stays highlighted: the previous selection is reset before this row
                // is stored and highlighted.
                FriendWindow.instance.currentSelect = this;
                SetSelected(true);
			}
		}

		protected override void setData (object v)
		{
			
			FriendVO vo = v as FriendVO;
			// Input that is not a FriendVO is ignored and the row keeps its previous content.
			if(vo == null)return;
			data = vo;

			if (this.playerNameLabel != null)
				playerNameLabel.text = vo.name;
			if (this.lvLabel != null) {
				// Levels above 1000 are split for a format string, e.g. 2035 gives 2 and 35; lower
				// levels show the number followed by a suffix text.
				if(vo.lvl > 1000)
					lvLabel.text = string.Format(LanUtil.getValue(100362),vo.lvl/1000,vo.lvl%1000);
				else
					lvLabel.text = vo.lvl + LanUtil.getValue(100363);
			}
			if (this.headImage != null) {
				// The portrait sprite comes from career minus one, e.g. career 2 gives "u1_f";
				// offline friends get a tinted portrait and a gray background.
				headImage.spriteName = "u" + (vo.career-1) + "_f";
				headImage.color = vo.isOnline?Color.white:new Color(0,1,1,1);
			}
            if (intimacylvl != null) intimacylvl.text = vo.intimacy.ToString();
            SetBgGray(!vo.isOnline);
			
			// The check box is made once and kept; each setData unticks it, and other windows hide
			// it rather than remove it.
			if(FriendUtil.currentWinIndex == FriendUtil.TYPE_FRIEND_MANAGE_WINDOW)
			{
				if(checkBox == null)
				{
					checkBox = UICreate.createCheckBox(gameObject,"checkbox",0,0); 
					checkBox.setLocation(280,0,0);
					checkBox.setText("");
					checkBox.gameObject.SetActive(true);
				}
				checkBox.Selected = false;
				
			}else
			{
				if(checkBox != null)
				{
					checkBox.Selected = false;
					checkBox.gameObject.SetActive(false);
				}
			}
			
			if(FriendUtil.currentWinIndex == FriendUtil.TYPE_NEAR_WINDOW
			   && this.posLabel != null)
			{
				posLabel.gameObject.SetActive(true);
				// A friend in view or at distance 0 gets one fixed text; otherwise the distance in
				// screen widths is shown, e.g. 2500 units apart on a 1000-wide screen gives 2.
				if(SceneRange.isInView(vo.posX,vo.posY) || getDistance(GlobalVar.player._currentPoint,new Vector3(vo.posX,vo.posY)) == 0 )
					posLabel.text = LanUtil.getValue("100076");
				else
					posLabel.text = string.Format(LanUtil.getValue("100077"),getDistance(GlobalVar.player._currentPoint,new Vector3(vo.posX,vo.posY)));
			}
			
			// In the foes window the intimacy widgets are hidden, the position label moves to x
			// 200 and shows the scene name for online friends, and the name is coloured by the
			// friend's name_color index.
			if(FriendUtil.currentWinIndex == FriendUtil.TYPE_FOES_WINDOW )
			{
				intimacyimg.gameObject.SetActive(false);
				intimacylvl.gameObject.SetActive(false);
				posLabel.transform.localPosition = new Vector3(200,0,0);
				posLabel.gameObject.SetActive(true);
				if(vo.isOnline)posLabel.text = LanUtil.getValue("100075") + 
						JsonUtil.getString(MapUtil.getSceneConfig(vo.sceneId),"name");
				else posLabel.text = "";
                
				playerNameLabel.color = LabelColorUtil.GetColor(ToolUtil.nameColor[vo.name_color]);
			}

		}

		/// <summary>
		/// The getter reads checkBox directly, so it needs a check box; the setter does nothing
		/// when there is none.
		/// </summary>
		public bool Selected
		{
			get{ return checkBox.Selected; }
			set{ if(checkBox != null){
					checkBox.Selected= value; }
			}
		}
		
		public long GetId()
		{
			return (data as FriendVO).id;
		}
		
		/// <summary>
		/// Only the headImage and itemBg references are cleared; createChildren's null checks would
		/// create these two again on its next call.
		/// </summary>
		public override void clean ()
		{
			if (headImage != null){
				
				headImage = null;
			}			
			if (itemBg != null){
				
				itemBg = null;
			}
		}

		private void SetBgGray(bool isGray)
        {
            itemBg.color = isGray ? Color.gray : Color.white;
        }
        private void SetSelected(bool isSelected)
        {
            itemBg.spriteName = isSelected ? "frame_xuanzhong" : "defaultBaseboard6";
        }
		/// <summary>
		/// clicks the flower button.
		/// </summary>
		private void OnClickFlowerButton(GameObject go) {
			// Stores the friend's id for the flower window before asking for that window to open.
			MarryUtil.selectedUserId = (data as FriendVO).id;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("chooseFlowerWindow", 0,0,null,null));
		}

		/// <summary>
		/// Distance measured in whole screen widths, truncated toward zero by the int cast.
		/// </summary>
		private int getDistance(Vector3 v0,Vector3 v1)
		{
			return (int)(Vector3.Distance(v0,v1)/GlobalVar.fullScreenWidth);
		}
	}
}
