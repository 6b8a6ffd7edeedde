/*
 * A clickable god soul slot whose icon and click handler depend on its id. Setters called before
 * OnStart only store their values, and InitUI applies them once the widgets exist: the id, label
 * text, clickability and icon size. Each id change rebuilds the icon path from the id and points
 * the click listener at onClickCell, which picks the lock, empty or item handler. With
 * defaultClick set, any handler the owner left unset falls back to a tip or the soul's detail
 * view.
 */
using UnityEngine;
using AssemblyCSharp;

public class GodSoulItem : BasePanel
{
	/// <summary>
	/// Id values for a locked and an empty slot, as handled in onClickCell.
	/// </summary>
	public const int LOCK = -1;
	public const int NULL = 0;
    /// <summary>
    /// Reference size for SetSize; a size of 35 gives scale 0.5.
    /// </summary>
    private const float SIZE = 70f;

    public UIEventListener.VoidDelegate onClickLock;
    public UIEventListener.VoidDelegate onClickNull;
    public UIEventListener.VoidDelegate onClickItem;

    /// <summary>
    /// Slot position used by the default tips: below 0 the empty tip is skipped, and at 0 or below
    /// the lock tip is skipped.
    /// </summary>
    public int index = -1;
    public bool defaultClick = true;

    private BoxCollider boxCollider;
	private UIEventListener listener;
    private GodSoulVO godSoulVO;
    private int id = -1;
    private string text;

    private UIAtlasImage bg;
    private UILabel labText;
    private UIAtlasImage icon;
    private UIAtlasImage sprSelect;
	private bool isCreated=false;
    public GodSoulItemType itemType = GodSoulItemType.Normal;
    public string redPointName;
    private RedPoint redPoint;
    private int iconW = 71;
    private int iconH = 71;
	public void ChangeBgIconBox (string spriteName,string atlas)
	{
	
	
		bg.Url=UrlManager.ModuleAtlasPath (atlas,spriteName);
	
	}


    private bool _isCanClick = true;

    /// <summary>
    /// Before InitUI the collider does not exist yet, so the value is only stored and then applied
    /// there.
    /// </summary>
    public bool isCanClick
    {
        set
        {
            _isCanClick = value;
            if (boxCollider) boxCollider.enabled = _isCanClick;
        }
    }

    protected override void OnStart()
	{
		base.OnStart ();
		this.InitUI();
    }

	private void InitUI()
	{
		// The background sprite name ends in the item type's number, and Core slots get a wider
		// 114 by 80 frame.
		if (itemType == GodSoulItemType.Normal)
			bg = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("godSoul", "bgItem" + ((int)itemType).ToString ()), 0, 0, 101, 79);
		else if (itemType == GodSoulItemType.Core)
			bg = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("godSoul", "bgItem" + ((int)itemType).ToString ()), 0, 0, 114, 80);
        icon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("godSoul", "-1"), 0, 0, iconW, iconH);
        // Uses any text set through SetText before creation.
        labText = UICreate.createLabelType(gameObject, text, 1024, 0, -50, 1, 1);
        bg.enable = false;
		icon.enable = false;

		boxCollider = NGUITools.AddWidgetCollider (gameObject);
		// The collider matches the normal frame, 101 by 79, for both types.
		boxCollider.size=new Vector3 (101f,79f);
		boxCollider.center=Vector3.zero;
        boxCollider.enabled = _isCanClick;
		listener = UIEventListener.Get (gameObject);
        icon.gameObject.SetActive(false);
        icon.setDepth(1);
        if (!string.IsNullOrEmpty(redPointName))
        {
            RedPoint p = UICreate.createRedPoint(gameObject, redPointName, 25, 25);
            p.depth = 4;
        }
        if (defaultClick) SetDefaultClick();

		// isCreated is set before SetGodSoul so the id stored earlier is applied now rather than
		// skipped.
		isCreated=true;
		SetGodSoul(id);

	}

    void SetDefaultClick()
    {
        // Handlers assigned by the owner before OnStart are kept; only the missing ones get
        // defaults.
        if (onClickLock == null) onClickLock = ClickLock;
        if (onClickNull == null) onClickNull = ClickNull;
        if (onClickItem == null) onClickItem = ClickItem;
    }

    public void SetSize(int size)
    {
        // Scales uniformly relative to SIZE; the division is done in float, so sizes below 70
        // shrink the slot.
        gameObject.transform.localScale = new Vector3(size / SIZE, size / SIZE, size / SIZE);
    }

    void ClickItem(GameObject go)
    {
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GODSOULUSE, GodSoulUtil.SoulVoWithToolVo(godSoulVO));
    }
    /// <summary>
    /// The empty-slot tip is shown only for slots with an index of 0 or more.
    /// </summary>
    void ClickNull(GameObject go)
	{
		if(index>=0)
        {
            string str = LanUtil.getValue(LanUtil.getValue(310478));
            FloatTextControl.Show(str);
        }
	}

    void ClickLock(GameObject go)
    {
        // For Normal slots the tip is the open level followed by the text, so level 30 gives 30
        // then the text; Core slots get a fixed tip.
        if (index > 0)
        {
            if (itemType == GodSoulItemType.Normal)
            {
                int level = GodSoulUtil.GetCellOpenLevel(index);
                string str = string.Concat(level, LanUtil.getValue(LanUtil.getValue(310479)));
                FloatTextControl.Show(str);
            }
            else
            {
                string str = LanUtil.getValue(LanUtil.getValue(310480));
                FloatTextControl.Show(str);
            }
        }
    }

    public void OnDestroy()
    {
        if (bg) bg.Clean();
        if (icon) icon.Clean();
    }
    /// <summary>
    /// 设置神魂cell的外观
    /// </summary>
    /// <param name="vo"></param>
    public void SetGodSoul(GodSoulVO vo)
    {
        godSoulVO = vo;
        // A null VO clears the slot to the empty id 0.
        if (vo == null) SetGodSoul(0);
        else SetGodSoul(vo.id);
    }

    /// <summary>
    /// 设置cell的外观
    /// </summary>
    /// <param name="id"></param>
	public void SetGodSoul(int id)
	{
        this.id = id;
        //-1lock，0null，>0神魂具体id
		if(!isCreated)return;

		// The object is named by its id, for example 0 for an empty slot.
		transform.name=this.id.ToString();
		
		UpdateState();
	}

    void UpdateState()
    {
        // The icon path uses the id itself, including -1 and 0 for locked and empty, and the empty
        // icon is drawn at 41 by 42.
        icon.Url = UrlManager.ModuleAtlasPath("godSoul",id.ToString());
        if(id==0)
            icon.setSize(41,42);
        else
            icon.setSize(iconW,iconH);
        icon.gameObject.SetActive(true);
        // Clicks do nothing until this first runs, since the listener has no handler before then.
        listener.onClick=onClickCell;
    }

    private void onClickCell(GameObject go)
    {
        if (id == 0)
        {
            if (onClickNull != null) onClickNull(gameObject);
        }
        else if (id == -1)
        {
            if (onClickLock != null) onClickLock(gameObject);
        }
        else
        {
            if (onClickItem != null) onClickItem(gameObject);
        }
    }

    /// <summary>
    /// 设置cell的文本
    /// </summary>
    /// <param name="text"></param>
    public void SetText(string text)
    {
        // Stored so that InitUI can use it if the label does not exist yet.
        this.text = text;
        if (labText == null) return;
        labText.text = this.text;
    }

    private void SetSelectState(bool isSelect)
    {
        // The selection frame is created only on the first select and is then just shown or
        // hidden.
        if (sprSelect == null && isSelect)
            sprSelect = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("godSoul", "fayin_selected"), 0, 0, 72, 72);

        if (sprSelect != null)
        {
            sprSelect.gameObject.SetActive(isSelect);
            sprSelect.enable = false;
        }
    }

    public void setIconSize(int w, int h)
    {
        // Before InitUI the size is stored for the icon to be created with; after it, only the
        // current icon changes and iconW, iconH stay as they were, so UpdateState sets nonzero ids
        // back to them.
        if (icon == null)
        {
            iconH = h;
            iconW = w;
        }
        else
        {
            icon.setSize(w, h);
        }
    }
}
