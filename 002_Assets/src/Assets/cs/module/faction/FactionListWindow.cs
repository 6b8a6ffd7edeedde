/*
 * Shows a paged list of factions the player can apply to join, with buttons to create a faction or
 * apply in bulk. A checkbox can narrow the list to factions whose isApply is not 2. OnLaterStart
 * registers FactionListMediaor and then requests the first page through the "sFactionList"
 * notification. Incoming pages go through setData, which filters them when the checkbox is ticked.
 * Checkbox toggles re-filter the shared FactionUtil.oldFactionListAllData cache, and only fall
 * back to a server request when the filtered result is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using msg;

namespace AssemblyCSharp
{
	public class FactionListWindow : FactionListBase
	{
		/// <summary>
		/// Static flag that other code can read; it is set in OnStart and cleared in destroy.
		/// </summary>
		public static bool is_open = false;

		private Button createBtn;
		private Button applyBtn;
		private CheckBox checkBox;
		private UISprite titleBg;
		private UISprite bg;
		private UILabel titleLabel;
		
		/// <summary>
		/// Both accessors simply return the field, which is null until OnStart creates the button.
		/// </summary>
		public Button appB{
			get{
				return applyBtn != null ? applyBtn : null;
			}
		}
		
		public Button createB{
			get{
				return createBtn != null ? createBtn : null;
			}
		}
		
		/// <summary>
		/// Sends the current page index and a second value of 0, which asks for the unfiltered
		/// list. The is_show value computed from the checkbox is not part of the request.
		/// </summary>
		public override void reqData ()
		{

			int index = currentPageIndex;
			int is_show = checkBox.Selected ? 1 : 0;
				List<int> tp = new List<int>();
				tp.Add(index);
				tp.Add(0);
				AppFacade.getInstance().SendNotification("sFactionList",tp);
			
		}
		
		/// <summary>
		/// Same request as reqData, but the second value is 1; it is used when the filtered cache
		/// holds no entries.
		/// </summary>
		private void reqCanInData(){
			int index = currentPageIndex;
			List<int> tp = new List<int>();
			tp.Add(index);
			tp.Add(1);
			AppFacade.getInstance().SendNotification("sFactionList",tp);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			
			is_open = true;
			this.name = "factionListWindow";
			dragList.clipRange = new Vector4 (335,-143,886,342);
			dragList.setCell<FactionListItem> (56,785);
			dragList.setBarLocation (891, -280);
			
			bg = UICreate.createUISprite (imageContain.gameObject, "defaultBaseboard2", 500, -296);
			bg.SetDimensions (920, 406);
			titleBg = UICreate.createUISprite (bg.gameObject, "titleBg4", 0, 170);
			titleBg.SetDimensions (898, 40);
			
			UISprite bg2 = UICreate.createUISprite (imageContain.gameObject, "defaultBaseboard6", 500, -321);
			bg2.SetDimensions (870, 338);
			
			// Each widget is created only while its field is null, so a repeated OnStart does not
			// stack duplicate controls.
			if (createBtn == null) {
				createBtn = UICreate.createButton (this.gameObject, "button", 0, 0, 154, 56, 28);
				createBtn.setText (LanUtil.getValue("100600"));
				createBtn.setLocation (550, -536);
				createBtn.name = "createBtn";
				createBtn.setSize (154, 56);
				createBtn.onClick = new UIEventListener.VoidDelegate (onCreateBtnClick);

				createBtn.effectStyle(UILabel.Effect.None,new Color(96f/255f,36f/255f,0f/255f, 1f));
			}
			
			if (applyBtn == null) {
				applyBtn = UICreate.createButton (this.gameObject, "button", 0, 0, 154, 56, 28);
				applyBtn.setText (LanUtil.getValue("100601"));
				applyBtn.setLocation (710, -536, -10);
				applyBtn.name = "applyBtn";
				applyBtn.setSize (154, 56);
				applyBtn.onClick = new UIEventListener.VoidDelegate (onApplyBtnClick);
				applyBtn.effectStyle(UILabel.Effect.None,new Color(96f/255f,36f/255f,0f/255f, 1f));
			}
			
			if (checkBox == null) {
				checkBox = UICreate.createCheckBox (this.gameObject, "checkbox", 0, 0);
				checkBox.setLocation (63, -535, 0);
				checkBox.setText (LanUtil.getValue("100602"));
				checkBox.onStateChange = onCheckBoxStateChange;
			}
			
			if (titleLabel == null) {
				titleLabel = UICreate.createLabel (this.gameObject, "label", 0, 0, 100, 30, 20);
				titleLabel.depth = NGUITools.CalculateNextDepth (this.gameObject);
				titleLabel.name = "Titlelabel";
				titleLabel.transform.localPosition = new Vector3 (163, -128, 0);
				titleLabel.text = LanUtil.getValue("100684");
				titleLabel.color = Color.white;
			}
			
			// Opening this window ends any tutorial guide that is running.
			if(NewBieUtil.IsGuiding()) NewBieUtil.GuideOver ();
			

			
		}
		
		protected override void OnLaterStart ()
		{
			base.OnLaterStart ();
			
			// The mediator is registered before reqData, so it is in place before the first list
			// request goes out.
			AppFacade.getInstance ().RegisterMediator (new FactionListMediaor (this));
				
			reqData ();

		}
		
		public override void setData (Hashtable result)
		{

			// When the checkbox is ticked, the page's "list" entry is replaced in place with only
			// the entries whose isApply is not 2, before the base class handles it. Every element
			// of the list must be a FactionVo, because each one's isApply field is read.
			if (dragList != null && checkBox.Selected) {
				
				List<object> dataList = result["list"] as List<object>;
				FactionVo vo = null;
				List<object> canIn = new List<object>();
				for(int i=0;i<dataList.Count;i++){
					vo = dataList[i] as FactionVo;
					if(vo.isApply!=2){
						canIn.Add(vo);
					}
				}
				
				result["list"] = canIn;
			}
			
			base.setData (result);
		}
		
		/// <summary>
		/// Unticked shows every cached entry. Ticked shows only cached entries with isApply not 2;
		/// if there are none, it requests a filtered page from the server and shows the empty list
		/// meanwhile.
		/// </summary>
		private void onCheckBoxStateChange (bool isCheck)
		{
			if (!isCheck) {
				setDragListData (getAllData ());
			} else {
				List<object> list = getCanApply(true);
				if(list.Count==0){
					reqCanInData();
				}
				setDragListData (list);
			}
		}
		
		/// <summary>
		/// Keeps one entry per rank, the first one seen. For example, ranks 3, 5, 3 give two rows,
		/// and the second rank-3 entry is dropped.
		/// </summary>
		private void setDragListData (List<object> data)
		{
			FactionVo vo = null;
			Dictionary<int,FactionVo> dic = new Dictionary<int, FactionVo>();
			for(int i=0;i<data.Count;i++){
				vo = data[i] as FactionVo;
				if(!dic.ContainsKey(vo.rank)){
					dic.Add(vo.rank,vo);
				}
			}
			
			List<object> canIn = new List<object>();
			foreach(KeyValuePair<int,FactionVo> pair in dic){
				canIn.Add(pair.Value);
			}
			this.dragList.setListData (canIn);
		}

		private void onCreateBtnClick (GameObject btn)
		{
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("factionCreate", 0, 1));
		}

		/// <summary>
		/// Calls apply() on every visible row whose canApply() returns true and gathers their
		/// faction indexes. All of them are then sent in a single "sJoinInFaction" notification,
		/// which is skipped when no row qualifies.
		/// </summary>
		private void onApplyBtnClick (GameObject btn)
		{
			List<object> indexList = new List<object> ();

			List<ListCell> list = dragList.list.cellList;
			int length = list.Count;
			FactionListItem item = null;
			for (int i = 0; i < length; i++) {
				item = list[i] as FactionListItem;
				if(item.canApply()){
					indexList.Add((item.data as FactionVo).index);
					item.apply();
				}
			}
			
			if(indexList.Count>0){
				AppFacade.getInstance ().SendNotification ("sJoinInFaction", indexList);
			}
		}
		
		/// <summary>
		/// Calls unApply() on every row that has data; no notification is sent.
		/// </summary>
		public void unapply(){
			List<object> indexList = new List<object> ();

			int length = this.dragList.list.cellList.Count;
			List<ListCell> list = this.dragList.list.cellList;
			FactionListItem item = null;
			for (int i = 0; i < length; i++) {
				item = list[i] as FactionListItem;
				if(item!=null && item.data != null)
				item.unApply();
			}
			
		}
		
		/// <summary>
		/// When isVo is true it returns the FactionVo objects; when false it returns only their
		/// index values. Null entries and entries with isApply 2 are skipped.
		/// </summary>
		private List<object> getCanApply(bool isVo){
			List<object> onlyCanIn = new List<object>();
			int length = FactionUtil.oldFactionListAllData.Count;
			List<object> list = FactionUtil.oldFactionListAllData;
			FactionVo item = null;
			
			for (int i = 0; i < length; i++) {
				item = list[i] as FactionVo;
				if(item!=null && item.isApply!=2){
					if(isVo){
						onlyCanIn.Add(item);
					}else{
						onlyCanIn.Add(item.index);
					}
					
				}
			}
			return onlyCanIn;
		}
		
		/// <summary>
		/// Returns a new list holding the same objects as the shared cache, so callers can change
		/// the list without touching the cache.
		/// </summary>
		private List<object> getAllData(){
			List<object> all = new List<object>();
			int length = FactionUtil.oldFactionListAllData.Count;
			List<object> list = FactionUtil.oldFactionListAllData;
			FactionVo item = null;
			for (int i = 0; i < length; i++) {
				item = list[i] as FactionVo;
				all.Add(item);
			}
			return all;
		}

		/// <summary>
		/// Clears the shared faction cache, disposes the drag list, unregisters the mediator by
		/// name and releases the faction UI atlas before the base teardown.
		/// </summary>
		public override void destroy ()
		{
			is_open = false;
			FactionUtil.oldFactionListAllData.Clear ();
			if (this.dragList != null) {
				dragList.dispose();
				this.dragList = null;
			}
			
			AppFacade.getInstance ().RemoveMediator ("FactionListMediaor");
			LoadManager.getInstance ().removeResource (UrlManager.ModelPath ("faction", "uiatlas"));
			
			LoadManager.UnloadUnusedAssets();
			base.destroy ();
		}

	}
}
