/*
 * Keeps a horizontal row of clickable notice icons under one container object, each icon tied to a
 * type string. setData either adds an icon or swaps the data on an existing one. Each add or
 * removal re-centres the row through autoPos. A click goes to onClickHandler, which may remove the
 * icon and then opens the window or alert for that type. Wedding and team icons can instead be
 * removed later, after the alert is confirmed or once the team queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;
using System.Collections;

namespace AssemblyCSharp
{
	public class IconPanel
	{
		/// <summary>
		/// These type strings are what getIcon and onClickHandler match against each icon object's
		/// name.
		/// </summary>
		public static string ICON_TEAM = "teamIcon";
		public static string ICON_WEDDING = "weddingIcon";
		public static string ICON_FLUENCY = "fluencyNotice";
		public static string ICON_TRADE = "tradeIcon";

		private GameObject content;

		/// <summary>
		/// Icon size and gaps in pixels; autoPos uses only the width and the horizontal gap.
		/// </summary>
		private int iconWidth = 55;
		private int iconHeight = 51;
		private int iconCrosswiseGap = 10;
		private int iconLengthwaysGap = 10;

		/// <summary>
		/// Last clicked icon, kept so ClickOK can destroy it after the wedding alert is confirmed.
		/// </summary>
		private CustomInlayButton selectIcon;
		private List<CustomInlayButton> iconList;

		public IconPanel (GameObject parent)
		{
			iconList = new List<CustomInlayButton> ();

			content = UICreate.createGameObject (parent, 0, 0, 0);
			content.name = "IconPanel";
			content.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		}

		/// <summary>
		/// A wedding notice always gets a new icon, even when one exists. Other types reuse an
		/// existing icon and only replace its data, so the row is not laid out again.
		/// </summary>
		public void setData (IconVo data)
		{
			CustomInlayButton icon = getIcon (data.type);

			if (icon == null || data.type == ICON_WEDDING) {
				CustomInlayButton inlayIcon = MainWinUtil.getInlayIcon (content, data.type, data.type, "", "", iconWidth, iconHeight, 10, 20, true);
				inlayIcon.onClick = onClickHandler;
				inlayIcon.data = data;
				iconList.Add (inlayIcon);
				autoPos ();

				// Effects are attached only when an icon is first created, so updating an existing
				// team or trade icon does not stack effects.
				if (data.type == ICON_TEAM) {
					addEffect ();
				} else if (data.type == ICON_TRADE) {
					UICreate.createEffect (inlayIcon.gameObject, UrlManager.ModelPath ("GUI_ZD_shine", "effects"), 0, 0, 0, null, true);
				}
			} else {
				icon.data = data;
			}
		}

		/// <summary>
		/// Runs right after a team icon is added, so the loop finds that icon and the shine effect
		/// goes onto it.
		/// </summary>
		private void addEffect ()
		{
			CustomInlayButton icon = iconList [0];
			int length = iconList.Count;
			for (int i = 0; i < length; i++) {
				icon = iconList [i];
				IconVo iconVo = icon.data as IconVo;
				if (iconVo.type == ICON_TEAM) {
					break;
				}
			}

			UICreate.createEffect (icon.gameObject, UrlManager.ModelPath ("GUI_ZD_shine", "effects"), 0, 0, 0, null, true);
		}

		/// <summary>
		/// Centres the row on x = 0 at a fixed y of 50. With three icons, totalWidth is 3*55 + 2*10
		/// = 185, and the x positions are -92, -27 and 38 (integer division turns -185/2 into -92).
		/// </summary>
		private void autoPos ()
		{
			int count = iconList.Count;
			
			int totalWidth = count * iconWidth + (count - 1) * iconCrosswiseGap;

			for (int i = 0; i < count; i++) {
				CustomInlayButton icon = iconList [i];
				icon.setLocation (-totalWidth / 2 + i * (iconWidth + iconCrosswiseGap), 50, 0);
			}
		}

		/// <summary>
		/// Linear search by object name that returns the first match or null, so when there are
		/// several wedding icons only the earliest is found.
		/// </summary>
		private CustomInlayButton getIcon (string type)
		{
			CustomInlayButton temp = null;
			CustomInlayButton icon;
			int count = iconList.Count;
			for (var i = 0; i < count; i++) {
				icon = iconList [i];
				if (icon.name == type) {
					temp = icon;
					break;
				}
			}
			
			return temp;
		}

		/// <summary>
		/// The checks run one after another and do not exclude each other. An icon flagged isRemove
		/// is destroyed before its type's action runs, and that action uses data read before the
		/// removal.
		/// </summary>
		private void onClickHandler (GameObject go)
		{
			CustomInlayButton inlayIcon = go.GetComponent<CustomInlayButton> ();

			selectIcon = inlayIcon;

			IconVo iconVo = inlayIcon.data as IconVo;

			if (iconVo.isRemove) {
				removeIcon (iconVo.type);
			}

			if (inlayIcon.name == ICON_WEDDING) {
				clickWeddingIcon (iconVo);
			}

			if (inlayIcon.name == "teamIcon") {
				clickTeamIcon ();
			}

			if (inlayIcon.name == ICON_FLUENCY) {
				MyAlert.getInstance ().showWindow (LanUtil.getValue(107112), OnSureBtn, LanUtil.getValue(107113),null, 0, true, 24, 450, 250, 480, true);
			}

			if (inlayIcon.name == ICON_TRADE) {
				TradeRespondWindow.getInstance ().showWindow (iconVo.data as string);
			}
		}

		private void OnSureBtn ()
		{
		}
		

		/// <summary>
		/// Outside a base scene, only a notice is shown and the icon stays. Otherwise MyAlert's
		/// static layout fields are set before showWindow, and the message is filled with the two
		/// names from the wedding proto.
		/// </summary>
		private void  clickWeddingIcon (IconVo vo)
		{
			if (!MapUtil.isBaseScene (PlayerData.getInstance ().data.sceneId)) {
				OperateAlert.getInstance ().show (LanUtil.getValue(110335));
				return;
			}
			MyAlert.align = NGUIText.Alignment.Left;
			MyAlert.cancelEnable = true;
			MyAlert.txtYOffset = 25;
			MyAlert.spaceY = 15;
			MyAlert.txtHeight = 150;
			MyAlert.getInstance ().showWindow (string.Format(LanUtil.getValue(110336),(vo.data as ProtoWeddingIcon).wedding_req_name,(vo.data as ProtoWeddingIcon).wedding_partner_name), ClickOK,"",null, 0, true,24,600,250,480,true);
		}

		/// <summary>
		/// Confirming routes the player to a fixed scene and point, then destroys the clicked icon
		/// and re-centres the rest.
		/// </summary>
		private void ClickOK ()
		{
			AutoRouteVO vo = new AutoRouteVO ();
			vo.sceneId = 10400;
			vo.absolute = new Vector2 (6084, 2441);
			vo.action = RolePlayer.SCENE;

			WorldMapUtil.endPoint = vo;
			WorldMapUtil.moveTo (vo);
			
			GameObject.Destroy (selectIcon.gameObject);
			iconList.Remove (selectIcon);
			
			autoPos ();
		}

		/// <summary>
		/// Takes the newest queued entry from TeamUtil.iconList. The icon is removed once that
		/// queue is empty, and the alert opens with null data if the queue was already empty.
		/// </summary>
		private void clickTeamIcon ()
		{
			int length = TeamUtil.iconList.Count;
			Hashtable data = null;

			if (length > 0) {
				data = TeamUtil.iconList [length - 1];
				TeamUtil.iconList.RemoveAt (length - 1);
			}

			if (TeamUtil.iconList.Count == 0) {
				removeIcon (ICON_TEAM);
			}

			TeamAlert.getInstance ().showWindow (data);
		}

		/// <summary>
		/// Does nothing when no icon of that type exists.
		/// </summary>
		public void removeIcon (string type)
		{
			CustomInlayButton icon = getIcon (type);
			if (icon != null) {
				GameObject.Destroy (icon.gameObject);
				iconList.Remove (icon);
				autoPos ();
			}
		}

		public void setLocation (int x, int y, int z = 0)
		{
			content.gameObject.transform.localPosition = new Vector3 (x, y, z);
		}
		
		public void setVisible (bool isVisible)
		{
			content.gameObject.SetActive (isVisible);
		}

		/// <summary>
		/// Slides the container to one of two local y positions over MainWinUtil's show or hide
		/// duration.
		/// </summary>
		public void showEverything (bool isShow)
		{

			if (isShow) {
				iTween.MoveTo (content.gameObject, iTween.Hash ("position", new Vector3 (0, -219, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
			} else {
				iTween.MoveTo (content.gameObject, iTween.Hash ("position", new Vector3 (0, -410, 0), "time", MainWinUtil.flashHideTime, "islocal", true, "oncomplete", "SwithOutEnd"));
			}
		}
	}
}
