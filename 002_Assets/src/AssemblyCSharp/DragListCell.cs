/*
 * Base list cell that builds a background sprite and a w by h collider. It hooks the cell to the
 * nearest UIScrollView above it, so dragging the cell scrolls that list. A click calls onClick and
 * then plays the button sound.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// DragList 的格子: 建一块 w x h 的碰撞区 (bgCollider), 拖它就拖所在的列表, 点它调 onClick
	/// </summary>
	public class DragListCell : ListCell
	{
		public UIEventListener.VoidDelegate onClick;
		protected BoxCollider bgCollider;
		protected UIDragPanelContents dragPanelCon;
		protected UISprite cellBg;
		protected UISprite abw; //底图

		protected override void createChildren ()
		{
			abw = UICreate.createUISprite (gameObject, "cellbg1");
			bgCollider = gameObject.AddComponent<BoxCollider> ();
			bgCollider.center = bgColliderCenter;
			bgCollider.size = new Vector3 (w, h, 0);

			dragPanelCon = gameObject.AddComponent<UIDragPanelContents> ();
			// FindInParents searches upward from this object, so the cell must already sit under
			// its scroll view when createChildren runs. Otherwise draggablePanel is null.
			dragPanelCon.draggablePanel = NGUITools.FindInParents<UIScrollView> (gameObject);

			UIEventListener.Get (gameObject).onClick = onPlayerSoundClick;
		}

		public void onPlayerSoundClick (GameObject go)
		{
			if (onClick != null)
				onClick (go);
			AudioUtil.playClickBtnSound ();
		}

		public void setColliderZ (float z)
		{
			// Only the z of the collider centre changes; x and y stay at bgColliderCenter.
			bgCollider.center = new Vector3 (bgColliderCenter.x, bgColliderCenter.y, z);
		}

		// 能否拖动格子来滚动列表
		public void isAllowRoll (bool allow)
		{
			dragPanelCon.enabled = allow;
		}

		// 格子滚出/滚进可见区时, 藏起/显示它的特效
		public virtual void showEffect (bool show)
		{
		}
	}
}
