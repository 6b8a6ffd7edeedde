/*
 * Builds a scrolling list from NGUI parts: a clipped, draggable panel wrapped around a TileList
 * grid, with a scroll bar, optional page snapping with page dots, pull-to-load callbacks and
 * per-cell visibility effects. The constructor builds the object tree and components. Callers then
 * set the cell layout with setCell, place the list with setLocation and feed items through
 * setListData or addNewData. When a drag ends, the UIDraggablePanel calls onDragFinishedNoPage,
 * which may schedule delayed load callbacks and then calls onDragFinished for page snapping or
 * spring-back. Timed work runs as FrameTimerManager callbacks, most of which remove themselves,
 * and they share counters such as index, currentAutoIndex and refreshCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class DragList
	{
		/// <summary>
		/// Builds the hierarchy parent &gt; content (given name) &gt; "content" &gt;
		/// myDragScrollList, which holds the UIPanel, the UIDraggablePanel and the TileList grid.
		/// The scroll bar sits under content, beside the list, and the refresh label sits under
		/// parent. The static scrollingDirection is overwritten here, so every instance reads the
		/// value from the most recently built list; listDirection keeps this instance's copy.
		/// </summary>
		public DragList (GameObject parent, Vector4 _clipRange, int _scrollingDirection, string name = "dragList")
		{
			scrollingDirection = _scrollingDirection;
			listDirection = _scrollingDirection;
			clipRange = _clipRange;

			if (content == null) {
				content = new GameObject ();
				content.transform.parent = parent.transform;
				content.name = name;
				// (1,1,0) is the same resting offset that check and resetSpringPanelTarget return
				// the scrolled panel to.
				content.transform.localPosition = new Vector3 (1, 1, 0);
				content.transform.localScale = Vector3.one;
			}

			if (dragList == null) {
				dragList = new GameObject ();
				dragList.transform.parent = content.transform;
				dragList.name = "content";
				dragList.transform.localPosition = new Vector3 (0, 0, 0);
				dragList.transform.localScale = Vector3.one;
			}

			if (autoRefreshLabel == null) {
				autoRefreshLabel = UICreate.createLabel (parent, "label", 0, 0, 100, 30, 20);
				// Places the label above every widget already under parent; it stays hidden until
				// a load flow shows it.
				autoRefreshLabel.depth = NGUITools.CalculateNextDepth (parent);
				autoRefreshLabel.name = "autoRefreshLabel";
				autoRefreshLabel.transform.localPosition = new Vector3 (50, -2, -2);
				autoRefreshLabel.text = LanUtil.getValue (32);
				autoRefreshLabel.gameObject.SetActive (false);
			}

			if (myDragScrollList == null) {
				myDragScrollList = new GameObject ();
				myDragScrollList.transform.parent = dragList.transform;
				myDragScrollList.name = "myDragScrollList";
				myDragScrollList.transform.localPosition = new Vector3 (0, 0, 0);
				myDragScrollList.transform.localScale = Vector3.one;
			}
			
			if (uiPanel == null) {
				uiPanel = myDragScrollList.AddComponent<UIPanel> ();
				// clipRange follows NGUI's baseClipRegion layout: x and y are the centre, z is the
				// width and w is the height, which is why later code reads w as the visible
				// height.
				uiPanel.baseClipRegion = clipRange;

				uiPanel.clipping = UIDrawCall.Clipping.SoftClip;
				uiPanel.clipSoftness = new Vector2 (2f, 2f);
				uiPanel.clipOffset = Vector2.zero;
				uiPanel.anchorOffset = false;
				uiPanel.widgetsAreStatic = false;

				uiPanel.onClipMove = onClipMove;
			}
			
			if (uiDPanel == null) {
				uiDPanel = myDragScrollList.AddComponent<UIDraggablePanel> ();
				// The wheel factor changes sign with direction, so the wheel moves content the
				// opposite way for the two orientations.
				uiDPanel.scrollWheelFactor = scrollingDirection == Horizontal ? 2 : -2;
				uiDPanel.dragEffect = dragEffect;
				// Every drag end goes through the pull-to-load checks first, which then call
				// onDragFinished.
				uiDPanel.onDragFinished = onDragFinishedNoPage;
				uiDPanel.RestrictWithinBounds (false);
				// onDragStart is still null when the constructor runs, so a start handler only
				// takes effect through addDragStartFunc.
				if (onDragStart != null)
					uiDPanel.onDragStart = onDragStart;
				// The scale vector limits dragging to one axis: the Horizontal value allows
				// movement only along y, and any other value only along x.
				if (scrollingDirection == Horizontal) {
					uiDPanel.scale = new Vector3 (0, 1, 0);
				} else {
					uiDPanel.scale = new Vector3 (1, 0, 0);
				}
				// The load flags are still false here, so this turns on disableDragIfFits;
				// setListData re-evaluates it once the caller has set the flags.
				updateDisableDragIfFits ();
			}
			
			if (tileList == null) {
				tileList = UICreate.createTileList (myDragScrollList, 0, 0);
				tileList.name = "UIGrid";
				tileList.onComplete = onComplete;
				tileList.gameObject.transform.localPosition = new Vector3 (-2f, -2, 0);

				if (scrollingDirection == Horizontal) {
					tileList.arrangement = UIGrid.Arrangement.Horizontal;
				} else {
					tileList.arrangement = UIGrid.Arrangement.Vertical;
				}
				// Cells are ordered by GameObject name, so cell names decide the on-screen order.
				tileList.sorting = UIGrid.Sorting.Alphabetic;
			}
			
			scollBar = new GameObject ("scrollbar");
			scollBar.layer = parent.layer;
			scollBar.transform.parent = content.transform;
			scollBar.transform.localScale = Vector3.one;
			scollBar.transform.localPosition = new Vector3 (0, 0, 0);
			scollBar.gameObject.SetActive (false);

			scollBarUIPanel = scollBar.AddComponent<UIPanel> ();
			bar = scollBar.AddComponent<UIScrollBar> ();
			bar.backgroundWidget = NGUITools.AddWidget<UISlicedSprite> (bar.gameObject);
			bar.backgroundWidget.name = "Background";
			(bar.backgroundWidget as UISprite).atlas = MyUISettings.atlas;
			(bar.backgroundWidget as UISprite).spriteName = "ScrollBar_verticalBGImage";
			// These initial scales are replaced in setLocation, which resets scale to 1 and sizes
			// the sprites with SetDimensions.
			bar.backgroundWidget.transform.localScale = new Vector3 (4, 10, 1);
			// Colliders on both sprites let the bar take touches, so the bar can be dragged as
			// well as the list.
			BoxCollider bCollider = bar.backgroundWidget.gameObject.AddComponent<BoxCollider> ();
			bCollider.center = new Vector3 (0, -0.5f, 1);
			
			bar.foregroundWidget = NGUITools.AddWidget<UISlicedSprite> (bar.gameObject);
			bar.foregroundWidget.name = "Foreground";
			(bar.foregroundWidget as UISprite).atlas = MyUISettings.atlas;
			(bar.foregroundWidget as UISprite).spriteName = "ScrollBar_thumbVertical_defaultImage";
			bar.foregroundWidget.transform.localScale = new Vector3 (6, 10, 1);
			bCollider = bar.foregroundWidget.gameObject.AddComponent<BoxCollider> ();
			bCollider.center = new Vector3 (0, -0.5f, 0);
			
			// The bar is attached to the axis that matches the drag axis chosen above: the
			// vertical bar when dragging runs along y.
			if (scrollingDirection == Horizontal) {
				uiDPanel.verticalScrollBar = bar;
				bar.fillDirection = UIProgressBar.FillDirection.TopToBottom;
			} else {
				uiDPanel.horizontalScrollBar = bar;
				bar.fillDirection = UIProgressBar.FillDirection.LeftToRight;
			}
			
			bar.ForceUpdate ();
		}


		/// <summary>
		/// Retargets an existing SpringPanel on the list to the (1,1,0) resting position and
		/// re-enables it. When the spring finishes, ResetDragPanel turns bounds restriction back
		/// on; onDragFinished turns it off before calling this. It does nothing if no SpringPanel
		/// has been added yet.
		/// </summary>
		private void resetSpringPanelTarget ()
		{
			if (myDragScrollList == null)
				return;

			springPanel = myDragScrollList.GetComponent<SpringPanel> ();
			if (springPanel != null) {
				springPanel.target = new Vector3 (1, 1, 0);
				springPanel.enabled = true;
				springPanel.onFinished = ResetDragPanel;
			}
		}

		private void ResetDragPanel ()
		{
			uiDPanel.restrictWithinPanel = true;
		}
		
		private void onClipMove (UIPanel panel)
		{
			
		}
		
		private const int SCROLL_PAGE_SPEED = 3;
		public static int Horizontal = 1;
		public static int Vertical = 2;
		public GameObject myDragScrollList;
		public UIPanel uiPanel;
		public UIDraggablePanel uiDPanel;
		private UIScrollBar bar;
		private GameObject scollBar;
		public static int scrollingDirection;
		private int listDirection;
		public Vector4 clipRange;
		private GameObject dragList;
		private GameObject content;
		private UIGrid uiGrid;
		private TileList tileList;
		private int itemCounts;
		private int perPageCount;
		private int _totalPages;
		public int cellHeight;
		public int cellWidth;
		public delegate void PageScrollCallBack (int pageNow, bool isDiff = true);
		public UIEventListener.VoidDelegate onComplete = null;
		public PageScrollCallBack pageScrollCallBack = null;
		private UIDraggablePanel.OnDragStart onDragStart = null;
		private int px;
		private int py;
		private int pz;
		private int autoRefreshHeight;
		private float clipRangeGap = 0;
		private float scrollListGap = 0;
		private UILabel autoRefreshLabel;
		private float autoRefreshX;
		private float autoRefreshY;
		public VoidCallback autoRefreshNextPageCallBack = null;
		public VoidCallback autoRefreshLastPageCallBack = null;
		private int currentAutoIndex = 0;
		private UIPanel scollBarUIPanel;
		private SpringPanel springPanel;
		private DragListScale dragListScale;
		private GameObject dotContent;
		private List<Button> pageDotArr;
		private bool _isHorizontalPage = false;
		public bool isVerticalPage = false;
		private float targetY;
		
		private int index = 0;
		private Vector3 endPos;
		private float targetX;

		/// <summary>
		/// 1-based page number; jumpToPage and the page dots subtract 1 to get offsets and indices.
		/// </summary>
		private int _currentPageNow = 1;
		
		private bool isCallBack;
		public bool IsCheck = true;
		private int _barZ = 0;
		public bool isNeedToLoadNextData = false;
		public bool isNeedToLoadLastData = false;
		private bool isAutoUpdating = false;
		private int refreshCount = 0;
		private float autoHeight = 70f;
		private float autoTopHeight = 40f;
		public float barValue = 0f;

		private int headIndent;
		private int endIndent;

		/// <summary>
		/// Position where the last page move settled. onDragFinished compares the current x with it
		/// to tell a real swipe from a small nudge.
		/// </summary>
		private Vector3 lastPagePos = Vector3.zero;
				
		private UIDraggablePanel.DragEffect dragEffect = UIDraggablePanel.DragEffect.MomentumAndSpring;
		private Vector3 pageDotPos = Vector3.zero;
		private int pageDotDis = 30;
		private bool isShowPageDot = false;

		public bool isNeedRePostion = false;

		public TileList getTileList {
			get { 
				return tileList; 
			}
		}
		
		/// <summary>
		/// Sets the bar position, from 0 to 1; check uses it to reset to 0. onDragFinishedNoPage
		/// reads the bar at exactly 1 or 0 to detect the bottom or top edge.
		/// </summary>
		public void setBarValue (float v)
		{
			if (bar != null) {
				bar.value = v;
			}
		}
		
		/// <summary>
		/// If either load flag is set, dragging stays enabled even when all content fits, so the
		/// user can still pull past an edge to request more data. Set the flags before calling
		/// setListData, which re-runs this.
		/// </summary>
		private void updateDisableDragIfFits ()
		{
			if (uiDPanel == null)
				return;

			if (isNeedToLoadLastData || isNeedToLoadNextData) {
				uiDPanel.disableDragIfFits = false;
			} else {
				uiDPanel.disableDragIfFits = true;
			}
		}
		
		public void dragable (bool dragEnable = true)
		{
			myDragScrollList.GetComponent<UIDraggablePanel> ().enabled = dragEnable;
		}
		
		/// <summary>
		/// Must run before setListData when paging is used, because perPageCount stays 0 until it
		/// does. Example: _perRowCounts 2 and _maxPerLine 3 give 6 items per page. Set
		/// isHorizontalPage before calling this, because its value is copied into the TileList
		/// here.
		/// </summary>
		public void setCell<T> (int _cellHeight = 90, int _cellWidth = 400, int _maxPerLine = 1, int _perRowCounts = 1, float _bgColliderCenterX = 150, int _bgColliderCenterY = 0)
		{
			perPageCount = _perRowCounts * _maxPerLine;
			cellHeight = _cellHeight;
			cellWidth = _cellWidth;

			tileList.maxPerLine = _maxPerLine;
			tileList.perRowCounts = _perRowCounts;
			tileList.cellHeight = _cellHeight;
			tileList.cellWidth = _cellWidth;

			tileList.isHorizontalPage = isHorizontalPage;

			tileList.setCell<T> ();
			tileList.bgColliderCenter = new Vector2 (_bgColliderCenterX, _bgColliderCenterY);
		}
		
		/// <summary>
		/// Moves the list to (x,y,z) and places the scroll bar beside it, sizing the bar to the
		/// clip height or width minus 7. Example for the Horizontal direction: cellWidth 400,
		/// maxPerLine 1 and list x 1 put the bar at x = 400 + 1 - 55 = 346.
		/// </summary>
		public void setLocation (int x, int y, int z = 0)
		{
			px = x;
			py = y;
			pz = z;
			dragList.gameObject.transform.localPosition = new Vector3 (x, y, z);

			float _barX;
			float _barY;

			if (listDirection == Horizontal) {
				_barX = tileList.cellWidth * tileList.maxPerLine + myDragScrollList.transform.localPosition.x - 55;
				_barY = myDragScrollList.transform.localPosition.y + 55;

				scollBar.transform.localPosition = new Vector3 (_barX, _barY, _barZ);
				// Scale is reset to 1 so that SetDimensions alone sets the sprite size in pixels,
				// replacing the constructor's scaled sprites.
				bar.backgroundWidget.transform.localScale = new Vector3 (1, 1, 1);
				bar.foregroundWidget.transform.localScale = new Vector3 (1, 1, 1);
				bar.backgroundWidget.SetDimensions (4, (int)clipRange.w - 7);
				bar.foregroundWidget.SetDimensions (6, (int)clipRange.w - 7);

			} else {
				_barX = x - 55;
				_barY = y - clipRange.w;

				scollBar.transform.localPosition = new Vector3 (_barX, _barY, _barZ);
				bar.backgroundWidget.transform.localScale = new Vector3 (1, 1, 1);
				bar.foregroundWidget.transform.localScale = new Vector3 (1, 1, 1);
				bar.backgroundWidget.SetDimensions (4, (int)clipRange.z - 7, 1);
				bar.foregroundWidget.SetDimensions (6, (int)clipRange.z - 7, 1);
			}
		}
		
		/// <summary>
		/// Replaces the list contents. A null list is passed on as an empty list, and the method
		/// returns before any paging setup when there are no items.
		/// </summary>
		public void setListData (List<System.Object> list)
		{
			updateDisableDragIfFits();
			refresh ();
			refreshCount = 0;
			// When the grid was empty or the list is null, a two-tick check is scheduled to reset
			// scroll position, clip region and bar once the new cells exist.
			if (tileList.cellList.Count <= 0 || list == null)
				FrameTimerManager.getInstance ().add (1, 0, check);
			
			
			tileList.setListData (list ?? new List<System.Object> ());

			if (list == null || list.Count == 0)
				return;
			tileList.onComplete = onComplete;
			tileList.isNeedRePostion = isNeedRePostion;

			if (isHorizontalPage) {
				_currentPageNow = 1;
				itemCounts = list.Count;
				// Ceiling division for the page count. Example: 7 items at 3 per page gives 7 % 3
				// = 1, so 7 / 3 + 1 = 3 pages; 6 items gives 6 / 3 = 2. A perPageCount of 0 throws
				// DivideByZeroException here.
				_totalPages = itemCounts % perPageCount;
				if (_totalPages > 0) {
					_totalPages = itemCounts / perPageCount + 1;
				} else {
					_totalPages = itemCounts / perPageCount;
				}

				// Paged mode turns off momentum and the wheel so that only onDragFinished's
				// snapping moves between pages.
				uiDPanel.dragEffect = UIDraggablePanel.DragEffect.None;
				uiDPanel.scrollWheelFactor = 0;
				uiDPanel.momentumAmount = 0;

				jumpToPage (_currentPageNow, true);
				if (isShowPageDot) {
					initPageDot ();
				}
			}

			if (uiPanel != null)
				uiDPanel.restrictWithinPanel = true;
		}

		/// <summary>
		/// Appends items only while next-page loading is enabled and the list is non-empty. It
		/// clears isAutoUpdating and hides the refresh label whether or not new items arrive.
		/// </summary>
		public void addNewData (List<System.Object> list)
		{
			tileList.isNeedRePostion = isNeedRePostion;

			isAutoUpdating = false;
			if (isNeedToLoadNextData) {
				autoRefreshLabel.gameObject.SetActive (false);
				if (list != null && list.Count > 0) {
					tileList.addNewData (list);
					refresh ();
				}
			}
			// Content overflow past the visible height, offset by the list's y. Example: 10 cells
			// × 90 − 600 + 0 = 300.
			autoRefreshHeight = (int)(tileList.cellList.Count * cellHeight - clipRange.w + py);
		}

		/// <summary>
		/// Timer callback that returns the panel, clip region and bar to their start state.
		/// refreshCount makes it run twice and then unregister, so the reset also covers layout
		/// changes made by the grid on the first tick.
		/// </summary>
		private void check ()
		{
			if (uiPanel == null || dragList == null || dragList.gameObject == null || tileList == null)
				return;

			resetSpringPanelTarget ();
			barValue = 0;
			setBarValue (barValue);

			if (IsCheck) myDragScrollList.transform.localPosition = new Vector3 (1, 1, 0);

			uiPanel.baseClipRegion = clipRange;
			uiPanel.clipOffset = Vector2.zero;
			
			dragList.gameObject.transform.localPosition = new Vector3 (px, py, pz);

			autoRefreshHeight = (int)(tileList.cellList.Count * cellHeight - clipRange.w + py);
			
			refreshCount ++;
			if (refreshCount >= 2) {
				FrameTimerManager.getInstance ().remove (check);
			}
		}
		
		public void refresh ()
		{
			tileList.Reposition ();
		}

		/// <summary>
		/// Pull-to-load detection. A next-page request needs the bar at exactly 1, no update
		/// running, the list pulled past the content end and a total touch drag of more than 80 in
		/// y. Example: 20 cells × 90 / 1 − 600 = 1200, so y must exceed 1200. A previous-page
		/// request needs the bar at 0 and y below −autoTopHeight (−40).
		/// </summary>
		private void onDragFinishedNoPage ()
		{
			float barMaxValue;
			if (isNeedToLoadNextData) {
				barMaxValue = bar.value;
				if (barMaxValue == 1 && !isAutoUpdating) {
					if (myDragScrollList.gameObject.transform.localPosition.y > tileList.cellList.Count * cellHeight / tileList.maxPerLine - clipRange.w && UICamera.currentTouch.totalDelta.y > 80f) {
						if (autoRefreshNextPageCallBack != null) {
							isAutoUpdating = false;
							autoRefreshLabel.transform.localPosition = new Vector3 (autoRefreshX, autoRefreshY, -2);
							autoRefreshLabel.gameObject.SetActive (false);
							autoRefreshLabel.depth = uiPanel.depth + 1;
							currentAutoIndex = 0;
							// The load callback is not called directly; onAutoNextPageCallBack
							// waits more than 50 ticks before calling it.
							FrameTimerManager.getInstance ().add (1, 0, onAutoNextPageCallBack);
						}
					}

				}
			}
			if (isNeedToLoadLastData) {
				barMaxValue = bar.value;
				if (barMaxValue == 0 && !isAutoUpdating) {
					if (myDragScrollList.gameObject.transform.localPosition.y < -autoTopHeight) {
						if (autoRefreshLastPageCallBack != null) {
							isAutoUpdating = false;
							autoRefreshLabel.transform.localPosition = new Vector3 (autoRefreshX, autoRefreshY, -2);
							autoRefreshLabel.gameObject.SetActive (false);
							OperateAlert.getInstance().show( LanUtil.getValue (32));
							autoRefreshLabel.depth = uiPanel.depth + 1;
							currentAutoIndex = 0;
							FrameTimerManager.getInstance ().add (1, 0, onAutoLastPageCallBack);
						}
					}
				}
			}

			onDragFinished ();
		}
		
		/// <summary>
		/// Counts ticks and, after more than 50, calls the previous-page callback. It then restarts
		/// the counter for a 250-tick timeout that hides the refresh label.
		/// </summary>
		private void onAutoLastPageCallBack ()
		{
			currentAutoIndex++;
			if (currentAutoIndex > 50) {
				FrameTimerManager.getInstance ().remove (onAutoLastPageCallBack);
				autoRefreshLastPageCallBack ();
				currentAutoIndex = 0;
				FrameTimerManager.getInstance ().add (1, 0, onAutoLastPageCallBackTimeOut);
			}
		}

		private void onAutoLastPageCallBackTimeOut ()
		{
			currentAutoIndex++;
			if (currentAutoIndex > 250) {
				FrameTimerManager.getInstance ().remove (onAutoLastPageCallBackTimeOut);
				autoRefreshLabel.gameObject.SetActive (false);
			}
		}

		/// <summary>
		/// Next-page version of the same delay: call the callback after more than 50 ticks, then
		/// hide the label after 250 more.
		/// </summary>
		private void onAutoNextPageCallBack ()
		{
			currentAutoIndex++;
			if (currentAutoIndex > 50) {
				FrameTimerManager.getInstance ().remove (onAutoNextPageCallBack);
				autoRefreshNextPageCallBack ();
				currentAutoIndex = 0;
				FrameTimerManager.getInstance ().add (1, 0, onAutoNextPageCallBackTimeOut);
			}
		}
		
		private void onAutoNextPageCallBackTimeOut ()
		{
			currentAutoIndex++;
			if (currentAutoIndex > 250) {
				FrameTimerManager.getInstance ().remove (onAutoNextPageCallBackTimeOut);
				if (autoRefreshLabel != null) {
					autoRefreshLabel.gameObject.SetActive (false);
				}
			}
		}
		
		/// <summary>
		/// Keeps the scroll bar's panel one depth above the list panel so the bar draws over the
		/// cells.
		/// </summary>
		public int depth {
			set {
				if (uiPanel != null) {
					uiPanel.depth = value;
				}
					
				if (scollBarUIPanel != null) {
					scollBarUIPanel.depth = value + 1;
				}
			}
		}

		public void setAutoRefreshPos (int px, int py)
		{
			autoRefreshX = px;
			autoRefreshY = py;
		}
		
		/// <summary>
		/// Applies a new clip rectangle and schedules the same two-tick check reset that
		/// setListData uses, so the position and bar match the new size.
		/// </summary>
		public void updateClipRange (Vector4 _clipRange)
		{
			clipRange = _clipRange;
			uiPanel.baseClipRegion = clipRange;
			uiPanel.clipOffset = Vector2.zero;

			refresh ();
			refreshCount = 0;
			FrameTimerManager.getInstance ().add (1, 0, check);
		}

		/// <summary>
		/// In paged mode, a move of less than 10 units from lastPagePos snaps back to the current
		/// page and reports it with isDiff false. A move to the left of lastPagePos advances one
		/// page and a move to the right goes back one page; the first and last pages only report
		/// and return. Otherwise the page is clamped to _totalPages and animated with jumpToPage.
		/// </summary>
		private void onDragFinished ()
		{
			if (isHorizontalPage) {
				if (DataUtils.absFloat(myDragScrollList.transform.localPosition.x - lastPagePos.x) < 10) {
					myDragScrollList.transform.localPosition = lastPagePos;
					uiPanel.baseClipRegion = new Vector4 (clipRange.x + targetX, clipRange.y, clipRange.z, clipRange.w);
					uiPanel.clipOffset = Vector2.zero;
					if (pageScrollCallBack != null)
						pageScrollCallBack (_currentPageNow, false);
				} else {
					if (myDragScrollList.transform.localPosition.x < lastPagePos.x) {
						if (_currentPageNow >= _totalPages) {
							if (pageScrollCallBack != null)
								pageScrollCallBack (_currentPageNow, false);
							return;
						} else {
							_currentPageNow += 1;

						}
					} else if (myDragScrollList.transform.localPosition.x > lastPagePos.x) {
						if (_currentPageNow == 1) {
							if (pageScrollCallBack != null)
								pageScrollCallBack (_currentPageNow, false);
							return;
						} else {
							_currentPageNow -= 1;

						}
					}

					if (_currentPageNow >= _totalPages) {
						_currentPageNow = _totalPages;
					}

					jumpToPage (_currentPageNow, true);
				}
			} else {
				if (isVerticalPage) {
					return;
				}

				// If the user pulled below the top rest position while dragging is allowed, bounds
				// restriction is released and the spring pulls the list back to (1,1,0).
				if (!uiDPanel.disableDragIfFits && lastPagePos.y <= 1 && myDragScrollList.transform.localPosition.y < lastPagePos.y) {
					uiDPanel.restrictWithinPanel = false;
					resetSpringPanelTarget ();
				}
			}
		}
		
		/// <summary>
		/// Starts a page move: page n targets x = −(n − 1) × cellWidth. Example: page 3 with
		/// cellWidth 400 gives endPos (−800,0,0). Removing onMove before re-adding it keeps a
		/// second call from stacking two movers; index restarts the three-tick count.
		/// </summary>
		public void jumpToPage (int pageIndex, bool isCB = true)
		{
			_currentPageNow = pageIndex;
			endPos = Vector3.zero;
			isCallBack = isCB;
			FrameTimerManager.getInstance ().remove (onMove);
			index = 0;
			targetX = (pageIndex - 1) * cellWidth;
			endPos = new Vector3 (-targetX, 0, 0);
			
			scrollListGap = (-targetX - myDragScrollList.transform.localPosition.x) / 3f;
			clipRangeGap = (targetX - uiPanel.baseClipRegion.x) / 3f;
			
			FrameTimerManager.getInstance ().add (1, 0, onMove);
		}

		/// <summary>
		/// Vertical version of jumpToPage: page n targets y = (n − 1) × cellHeight.
		/// </summary>
		public void jumpToVerticalPage (int pageIndex, bool isCB = true)
		{
			_currentPageNow = pageIndex;
			endPos = Vector3.zero;
			isCallBack = isCB;
			FrameTimerManager.getInstance ().remove (onMove);
			index = 0;
			targetY = (pageIndex - 1) * cellHeight;
			endPos = new Vector3 (0, targetY, 0);
			
			scrollListGap = (-targetY - myDragScrollList.transform.localPosition.y) / 3f;
			clipRangeGap = (targetX - uiPanel.baseClipRegion.y) / 3f;
			
			FrameTimerManager.getInstance ().add (1, 0, onMove);
		}
		
		/// <summary>
		/// Runs for three ticks and starts a SpringPanel toward endPos (strength 15) on each one.
		/// On the third tick it records lastPagePos, fires pageScrollCallBack when isCallBack is
		/// set, and updates the dots.
		/// </summary>
		private void onMove ()
		{
			index ++;
			if (index >= 3) {
				FrameTimerManager.getInstance().remove(onMove);
				if (uiDPanel != null) SpringPanel.Begin(uiDPanel.gameObject, new Vector3(endPos.x, endPos.y, endPos.z), 15f);
				lastPagePos = endPos;

				if (pageScrollCallBack != null && isCallBack) {
					pageScrollCallBack(_currentPageNow, true);
				}

				updatePageDot();
			} else {
				if (uiDPanel != null) SpringPanel.Begin(uiDPanel.gameObject, new Vector3(endPos.x, endPos.y, endPos.z), 15f);
			}
		}
		
		public void setBarLocation (int x, int y, int z = -1)
		{
			scollBar.transform.localPosition = new Vector3 (x, y, z);
		}

		/// <summary>
		/// Despite the parameter name, true makes the panel refuse dragging when the content fits.
		/// </summary>
		public void SetDragIfFit (bool drag)
		{
			uiDPanel.disableDragIfFits = drag;
		}
		
		public void setBarLocationZ (int z)
		{
			_barZ = z;
			scollBar.transform.localPosition = new Vector3 (scollBar.transform.localPosition.x, scollBar.transform.localPosition.y, z);
		}
		
		public void addDragStartFunc (UIDraggablePanel.OnDragStart func)
		{
			onDragStart = func;
			if (uiDPanel != null) {
				uiDPanel.onDragStart = func;
			}
		}
		
		public void setBarVisible (bool isVisible)
		{
			scollBar.gameObject.SetActive (isVisible);
		}
		
		/// <summary>
		/// Calls clean on every non-null cell and then destroys the list panel, grid, scroll bar,
		/// dragList object and page dots. tileList is read first, so this must run only once, while
		/// the grid still exists.
		/// </summary>
		public void dispose ()
		{
			int cellCount = list.cellList.Count;
			List<ListCell> cells = list.cellList;
			ListCell cell = null;
			for (int i = 0; i < cellCount; i++) {
				cell = cells [i];
				if (cell != null) {
					cell.clean ();
				}
			}
			
			if (myDragScrollList != null) {
				GameObject.Destroy (myDragScrollList);
				myDragScrollList = null;
			}
			if (tileList != null) {
				GameObject.Destroy (tileList);
				tileList = null;
			}
			if (scollBar != null) {
				GameObject.Destroy (scollBar);
				scollBar = null;
			}
			if (dragList != null) {
				GameObject.Destroy (dragList);
				dragList = null;
			}
			disposePageDot ();
			uiPanel = null;
			uiDPanel = null;
			bar = null;
			scollBar = null;
			uiGrid = null;
		}
		
		public void SetActive (bool isActive)
		{
			if (content != null)
				content.SetActive (isActive);
		}

		public TileList list {
			get {
				return tileList;
			}
		}

		public int currentPageNow {
			get { return _currentPageNow; }
		}

		public int totalPages {
			get { return _totalPages; }
		}

		/// <summary>
		/// Setting this only updates the stored drag effect; call updateDragEffect or setListData
		/// to apply it to an existing panel.
		/// </summary>
		public bool isHorizontalPage {
			get { 
				return _isHorizontalPage; 
			}
			set { 
				_isHorizontalPage = value; 
				if (isHorizontalPage) {
					dragEffect = UIDraggablePanel.DragEffect.None;
				} else {
					dragEffect = UIDraggablePanel.DragEffect.MomentumAndSpring;
				}
			}
		}

		/// <summary>
		/// Only records the dot settings; the dots are built by initPageDot when setListData runs
		/// in horizontal page mode.
		/// </summary>
		public void showPageDot (Vector3 pos, int dotDis = 30)
		{
			isShowPageDot = true;
			pageDotPos = pos;
			pageDotDis = dotDis;
		}
		
		/// <summary>
		/// Reuses existing dot buttons by index and creates only the missing ones, then hides any
		/// beyond _totalPages. Dots are named by page number and spaced pageDotDis apart, starting
		/// at one spacing. Example: 3 pages at 30 gives x = 30, 60, 90.
		/// </summary>
		private void initPageDot ()
		{
			if (dotContent == null) {
				dotContent = new GameObject ();
				dotContent.transform.parent = content.transform;
				dotContent.name = "dotContent";
				dotContent.transform.localScale = Vector3.one;
			}
			
			dotContent.transform.localPosition = pageDotPos;

			if (pageDotArr == null)
				pageDotArr = new List<Button> ();
			Button dotButton;
			for (int i = 1; i<=_totalPages; i++) {
				if (i - 1 < pageDotArr.Count) {
					dotButton = pageDotArr [i - 1];
				} else {
					dotButton = UICreate.createButton (dotContent, "button", 0, 0, 154, 56, 28);
					pageDotArr.Add (dotButton);
					dotButton.styleName = "ButtonDot";
					dotButton.setText ("");
					dotButton.setSize(20, 20);
					dotButton.setDepth (1);
				}

				dotButton.name = i.ToString();
				dotButton.setLocation (i * pageDotDis, 0, -10);
				dotButton.gameObject.SetActive (true);
			}

			for (int i = _totalPages; i<pageDotArr.Count; i++) {
				pageDotArr[i].gameObject.SetActive(false);
			}

			updatePageDot ();
		}
		
		/// <summary>
		/// Marks only the dot at index _currentPageNow − 1 as selected.
		/// </summary>
		private void updatePageDot ()
		{
			if (pageDotArr == null)
				return;

			for (int i=0; i<pageDotArr.Count; i++) {
				if (i == (_currentPageNow - 1))
					pageDotArr [i].Selected = true;
				else
					pageDotArr [i].Selected = false;
			}
		}
		
		public void disposePageDot ()
		{
			isShowPageDot = false;
			
			if (dotContent != null) {
				UnityEngine.Object.Destroy (dotContent);
			}
			
			if (pageDotArr != null) {
				for (int i = 0; i<pageDotArr.Count; i++) {
					UnityEngine.Object.Destroy (pageDotArr [i]);
				}
				pageDotArr.Clear ();
				pageDotArr = null;
			}
		}

		public void updateDragEffect ()
		{
			if (uiDPanel != null)
				uiDPanel.dragEffect = dragEffect;
		}

		/// <summary>
		/// Writes straight to the panel when it exists; otherwise stores the effect for later use
		/// by updateDragEffect.
		/// </summary>
		public void SetDragEffect (UIDraggablePanel.DragEffect effect)
		{
			if (uiDPanel != null)
				uiDPanel.dragEffect = effect;
			else
				dragEffect = effect;
		}

		/// <summary>
		/// Unregisters every timer callback this class schedules except ShowAndHideEffect.
		/// </summary>
		private void OnDestroy ()
		{
			FrameTimerManager.getInstance ().remove (onAutoNextPageCallBackTimeOut);
			FrameTimerManager.getInstance ().remove (onAutoLastPageCallBackTimeOut);
			FrameTimerManager.getInstance ().remove (onAutoLastPageCallBack);
			FrameTimerManager.getInstance ().remove (onAutoNextPageCallBack);
			FrameTimerManager.getInstance ().remove (check);
			FrameTimerManager.getInstance ().remove (onMove);
		}

		/// <summary>
		/// int.MinValue marks an omitted endIndent, which then copies headIndent. The updater is
		/// registered with an int.MaxValue count and stops itself only once the list has been
		/// disposed.
		/// </summary>
		public void autoShowAndHideEffect (int headIndent, int endIndent = int.MinValue)
		{
			this.headIndent = headIndent;
			this.endIndent = endIndent == int.MinValue ? headIndent : endIndent;
			FrameTimerManager.getInstance ().add (1, int.MaxValue, new FrameTimeItem.OnTick0 (ShowAndHideEffect));
		}

		/// <summary>
		/// Each tick, turns effects on only for cells within the visible window, shrunk by
		/// headIndent at the start and endIndent at the end. Example: y 450, cellHeight 90, height
		/// 600, both indents 20 give head (450 + 20) / 90 = 5 and end (450 + 600 − 20) / 90 = 11,
		/// so cells 5 to 11 are shown. Every cell must be a DragListCell.
		/// </summary>
		private void ShowAndHideEffect ()
		{
			if (myDragScrollList == null) {
				FrameTimerManager.getInstance ().remove (ShowAndHideEffect);
				return;
			}
			List<ListCell> listCell = getTileList.cellList;

			string parentTileName = "";
			// If this list's window (the grandparent of content) is not the topmost open popup,
			// all effects are hidden. Any exception here, such as an empty popup list, is
			// swallowed, and the visibility pass runs as usual.
			try {
				parentTileName = content.transform.parent.parent.name;
				string topTileName = (PopupUtil.openWinNameList [PopupUtil.openWinNameList.Count - 1] as GameObject).name;
				if (topTileName != parentTileName) {
					for (int i = 0; i<listCell.Count; i++) {
						(listCell [i] as DragListCell).showEffect (false);
					}
					return;
				}
			} catch  {

			}
			
			bool isVertical = getTileList.arrangement == UIGrid.Arrangement.Vertical;
			int range = isVertical ? (int)clipRange.z : (int)clipRange.w;
			int cellLength = isVertical ? cellWidth : cellHeight;
			Vector3 ori = myDragScrollList.transform.localPosition;
			
			int headIndex = -1;
			int endIndex = -1;
			// Vertical arrangement measures along x with a negated offset, because content scrolls
			// toward negative x.
			int localPos = (int)(isVertical ? -1f * ori.x : ori.y);
			
			headIndex = (localPos + headIndent) / cellLength;
			endIndex = (localPos + range - endIndent) / cellLength;
			for (int i = 0; i<listCell.Count; i++) {
				(listCell [i] as DragListCell).showEffect (i >= headIndex && i <= endIndex);
			}
		}
	}
}
