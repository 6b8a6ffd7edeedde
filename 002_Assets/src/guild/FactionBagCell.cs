/*
 * A grid cell for one faction warehouse entry. setData stores the value, and initData turns a
 * msg.SingleItem into an item config for the icon, or clears the cell for any other value. On
 * click, while FactionBagPanel is in arrangement mode, entries whose id starts with 1 toggle a
 * highlight and are added to or removed from FactionManager.Deletelist, keyed by uuid. Outside
 * that mode, the cell records itself on FactionManager and opens the item detail view. The red dot
 * appears only on entries whose id does not start with 1.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionBagCell : DragListCell
{
    private UIAtlasImage boadSprite;
    private UISprite Selected;
    private object data;
    public ToolVO Mitem = null;
	private string uuid;
    private PackImage icon = null;
	public msg.SingleItem _SingleItem=null;
	public UISprite tipsIcon = null;

	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		// The click handler is assigned before base.createChildren runs.
		onClick = onAllClick;
		base.createChildren();
		
		
		Selected = UICreate.createUISprite(gameObject,"frame_xuanzhong",-10,0);
		Selected.gameObject.SetActive(false);
		Selected.SetDimensions(96,96);
		Selected.depth = 5;
		icon = UICreate.createGameObject(gameObject,-10,0,0).AddComponent<PackImage>();
		icon.setPackImageDepth(2);
		icon.setSize(70,70);
		icon.setFrameSize(86,86);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.showItemCount =false;
		icon.enable = false;
		
		tipsIcon = UICreate.createUISprite(gameObject,"hongdian",25,35);
		tipsIcon.depth =10;
		tipsIcon.gameObject.SetActive(false);
	}
    public void onAllClick(GameObject go)
	{
        if (Mitem == null) return;

		if (FactionBagPanel._instance != null)
		{
			if (FactionBagPanel._instance.isArrangement)
			{
				// Only ids whose first digit is 1 can be selected. Clicks on other entries do
				// nothing in arrangement mode.
				if (int.Parse(Mitem.id.Substring(0, 1)) != 1)
				{
					return;
				}
				if (Selected.gameObject.activeSelf)
				{
					Selected.gameObject.SetActive(false);
					FactionManager.GetInstance ().Deletelist.Remove (_SingleItem.uuid);
				} else {
					// Indexer assignment means a repeated uuid overwrites the existing entry
					// instead of throwing.
					FactionManager.GetInstance ().Deletelist[_SingleItem.uuid] = _SingleItem;
					Selected.gameObject.SetActive (true);
				}
			} else
			{
				FactionManager.GetInstance ().FactionBagCell = this;
				ItemDetailUtil.openDetail(PackConfig.cellClickType.FACTION_WAREHOUSE, Mitem);
			}
		}
	}
    protected override void setData(object v)
    {
        data = v;
        initData();
    }
	private void initData()
	{
		// The panel pads its list with boxed 0 values. For those, as yields null, and the else
		// branch empties the cell.
		_SingleItem = data as msg.SingleItem;
		Selected.gameObject.SetActive (false);

	
		tipsIcon.gameObject.SetActive (false);
		if (_SingleItem != null)
		{
			Mitem = MoreUtil.getVoById(_SingleItem.itemId.ToString());
			// Entries whose id starts with 1 take equipment info from the message and never show
			// the red dot. Other entries show it when bagScore exceeds 2000 and the manager's
			// isshowred flag is on.
			if (int.Parse (Mitem.id.Substring (0, 1)) == 1) {
				Mitem.SetEquipInfo(_SingleItem.iMsg);
				tipsIcon.gameObject.SetActive (false);
			}else{
				tipsIcon.gameObject.SetActive (FactionManager.GetInstance()._FactionMemberEx.bagScore >2000&&FactionManager.GetInstance().isshowred);
			}
			    icon.Value = Mitem;
		} else {
            Mitem = null;
			icon.Value =null;
		}
	}
    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }
    public void HiedSelected()
    {
        Selected.gameObject.SetActive(false);
    }
    public void ShowSelected()
    {
        Selected.gameObject.SetActive(true);
    }

	/// <summary>
	/// Clears the highlight first, then returns early for an empty cell so no uuid lookup happens.
	/// </summary>
	public void  CancelSelected(){
		Selected.gameObject.SetActive(false);
		if(_SingleItem == null){
			return;
		}
		if(FactionManager.GetInstance().Deletelist.ContainsKey(_SingleItem.uuid)){
			FactionManager.GetInstance().Deletelist.Remove(_SingleItem.uuid);
		}
	}
}
