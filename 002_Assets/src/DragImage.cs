/*
 * Makes a ToolImage draggable. On its first drag event it reparents under mTranParent on its own
 * UIPanel at a new depth. It then moves by each scaled delta, and on release restores its scale
 * and sends "OnDragImageEnd" with itself.
 */
using AssemblyCSharp;
using UnityEngine;


public class DragImage : ToolImage
{
	public bool _isLongPress = false;

	public bool _isDraging = false;
	private Vector3 oldPos;
	public Transform mTranParent;
	public int inlayType = 0;

	protected override void createChildren ()
	{
		base.createChildren ();
	}

	private void OnDrag (Vector2 delta)
	{
		// An image with no Value does not drag.
		if (enabled && Value != null) {
			transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
			_isDraging = true;
			// isResetParent makes the reparenting happen once per drag; OnDragEnd clears it.
			if (mTranParent != null && !isResetParent) {
				//添加拖拽到指定容器中
				isResetParent = true;
				dragContent =this.gameObject.GetComponent<UIDragPanelContents>();
				if (dragContent != null) dragContent.enabled = false;
				this.gameObject.AddComponent<UIPanel> ().depth = PopupUtil.getNewDepth ();
				setPackImageDepth (3);//拖拽中的装备类型图片需要在上面
				transform.parent = mTranParent;
				NGUITools.MarkParentAsChanged (gameObject);
			}
			// Converts the screen delta to local units through the global scale ratios; a zero
			// move is skipped.
			oldPos = delta / GlobalVar.scaleRatio / GlobalVar.winScale;
			if (oldPos == Vector3.zero)return;
			oldPos += transform.localPosition;
			transform.localPosition = new Vector3 (oldPos.x, oldPos.y, 0);
		}
	}

	void OnDragEnd ()
	{
		if (_isDraging == true) {
			isResetParent = false;
			OnDragDropRelease (gameObject.GetComponent<DragImage> ());
			_isDraging = false;
		}
	}

	private UIDragPanelContents dragContent;

	private void OnDragDropRelease (DragImage go)
	{
		transform.localScale = Vector3.one;
		AppFacade.getInstance ().SendNotification ("OnDragImageEnd", go);
	}

	private bool isResetParent = false;
}
