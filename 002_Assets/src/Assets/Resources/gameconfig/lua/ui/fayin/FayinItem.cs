/*
 * Shows one slot as a UI widget in one of three states chosen by its id: locked (-1), empty (0),
 * or holding the item whose id names its icon. Setting fayinID before OnStart only stores the id.
 * InitUI then builds the background, the icon, an optional collider and an optional red dot, and
 * reapplies the stored id, so callers may set it before or after start. Each state change rebinds
 * the click listener to the matching delegate. Selection creates a highlight sprite and effect the
 * first time it is turned on.
 */
using UnityEngine;
using AssemblyCSharp;

public class FayinItem : BasePanel {

    /// <summary>
    /// Ids with special meaning: LOCK shows the locked background and NULL the empty one; any other
    /// id is treated as an item id.
    /// </summary>
    public const int LOCK = -1;
    public const int NULL = 0;
    /// <summary>
    /// Collider edge length in local units, and the base that SetSize scales against.
    /// </summary>
    private const float SIZE = 70f;
    

    public int fayinID {
        get{ return id;}
        set{ SetFayin(value);}
    }

    public bool defaultClick =true;
    public bool IsShowRed = false;
    public UIEventListener.VoidDelegate clickLock;
    public UIEventListener.VoidDelegate clickNull;
    public UIEventListener.VoidDelegate clickFayin;
    
    /// <summary>
    /// Starts as LOCK, so a slot whose id is never set shows as locked once it is built.
    /// </summary>
    private int id = -1;
    
    private bool isCreated = false;
    private BoxCollider boxCollider;
    private UIEventListener listener;

    public FayinVO fayinVO;

    public bool hasRedPoint=false;    
    public bool isBanClick =false;
    public bool isShowEffevct = true ;//是否显示槽的点就出效果

	private UIEffect m_chooseEffect;

    public bool isBanBg = false;//是否不显示背景
    private int iconW = 50;
    private int iconH = 50;

    private UIAtlasImage bg;
    private UIAtlasImage icon;
    
	private UIAtlasImage sprSelect;

	private UISprite m_nullRed;
    
    /// <summary>
    /// Reports false until a first true assignment has created the highlight sprite.
    /// </summary>
    public bool isSelected{
        get{ 
            if(sprSelect== null)
                return false;

            return sprSelect.gameObject.activeSelf;
        }
        set{ SetSelectState(value);}
    }

    public void ChangeBgIconBox(string spriteName , string atlas)
    {
        if(bg != null)
            bg.Url = UrlManager.ModuleAtlasPath(atlas, spriteName); 
    }



    /// <summary>
    /// 点击未解锁是否可点击
    /// </summary>
    /// <param name="value"></param>
    public bool isCanClick{
          // The value is stored so InitUI can apply it when it creates the collider; after that,
          // it toggles the existing collider directly.
          set{
            _isCanClick = value;
            if(boxCollider) boxCollider.enabled = _isCanClick;
        }
    }

    /// <summary>
    /// 空法印是否右显示
    /// </summary>
    /// <value><c>true</c> if is shown right; otherwise, <c>false</c>.</value>
    public bool isRightShow{
        get{ 
            return _isRightShow;
        }
        set{
            _isRightShow = value;
        }
    }
    
    private bool _isCanClick = true;
    private bool _isRightShow = false;

    protected override void OnStart() {
    
        base.OnStart();

        InitUI();
    }

    private void InitUI(){
        if(!isBanBg){
            bg= UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("fayin","fayin_lock"),0,0,50,50);
            bg.enable=false;
        }

        icon = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("fayin","0"),0,0,iconW,iconH);
        icon.isBanClick = true;
        icon.enable=false;  
    
        // With isBanClick set, no collider or listener is created, which is why every state method
        // checks listener for null.
        if(!isBanClick){	
            //设置collider
            boxCollider = NGUITools.AddWidgetCollider(gameObject);
            boxCollider.size = new Vector3(SIZE,SIZE);
            boxCollider.enabled = _isCanClick;
            
            listener = UIEventListener.Get(gameObject);            
        }
        icon.gameObject.SetActive(false);
        icon.setDepth(depth+1);

        // hasRedPoint must be set before OnStart; without this sprite, later SetRedPoid calls do
        // nothing.
        if(hasRedPoint ){
            m_nullRed = UICreate.createUISprite(gameObject,"hongdian",22,21);
            m_nullRed.depth = depth + 3;
        }

        // Fills only the click delegates that are still null, so handlers assigned before start
        // are kept.
        if(defaultClick)      
            SetDefaultClick();

        isCreated = true;
        
        // Applies any id that was assigned before the widgets existed.
        SetFayin(id);
    }

    private void SetDefaultClick(){
        if(clickLock == null) clickLock =ClickLock;
        if(clickNull == null) clickNull = ClickNull;
        if(clickFayin == null) clickFayin = ClickFayin;
    }

    public void SetSize(int size){
        // Scale is size divided by 70, so SetSize(35) gives 0.5 on every axis.
        gameObject.transform.localScale = new Vector3(size/SIZE,size/SIZE,size/SIZE);
    }
    
    private void ClickFayin(GameObject go){
        Debug.Log("ClickFayin");    
    }
    
    private void ClickNull(GameObject go){
        Debug.Log("ClickNull");
    }
    
    private void ClickLock(GameObject go){
        Debug.Log("ClickLock");
    }
    
    public void OnDestroy(){
        if(bg) bg.Clean();
        if(icon) icon.Clean();
    }
    
    private void SetFayin(int fayinID){	
        id=fayinID;
        // Before InitUI only the id is kept; the visuals follow when InitUI calls this method
        // again.
        if(!isCreated) return;
		
		transform.name=id.ToString();

		
		SetRedPoid(IsShowRed);
		
        if(fayinID == LOCK){
            LockState();
        }else if(fayinID == NULL){
            NullState();
        }else{
            FayinState();
        }
    }

    public void SetFayinVO(FayinVO fayinVO){
        this.fayinVO = fayinVO;
    }
    
    private void FayinState(){
        icon.Url = UrlManager.ModuleAtlasPath("fayin",id.ToString());
		icon.setSize(iconW,iconW);

		if(bg != null) bg.Url=UrlManager.ModuleAtlasPath("fayin","fayin_null");

        icon.gameObject.SetActive(true);
        
        // The delegate is read at this moment, so replacing clickFayin later takes effect only on
        // the next SetFayin.
        if(listener!=null) listener.onClick = clickFayin;
		
		
		SetRedPoid(IsShowRed);
    }
    
    private void NullState(){
		if(bg != null) bg.Url=UrlManager.ModuleAtlasPath("fayin","fayin_null");

		// With _isRightShow the empty slot shows only its background; otherwise it shows a
		// placeholder icon at 46x44.
		if(_isRightShow){
			icon.gameObject.SetActive(false);
		}else{
	        icon.Url=UrlManager.ModuleAtlasPath("fayin","0");				
			icon.setSize(46 , 44);
	        icon.gameObject.SetActive(true);
		}
        if(listener!=null) listener.onClick = clickNull;
    }
    
    private void LockState(){
		if(bg != null) bg.Url=UrlManager.ModuleAtlasPath("fayin","fayin_lock");
        icon.gameObject.SetActive(false);
        
        if(listener!=null) listener.onClick = clickLock;
    }
    
    private void SetSelectState(bool isSelect){
        // The sprite and effect are created only on the first true value; a false before that has
        // nothing to hide.
        if(sprSelect == null && isSelect) {
            sprSelect = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("fayin","fayin_selected"),0,0,72,72);
            sprSelect.isBanClick = true;
        }

		 if(m_chooseEffect == null &&isSelect && isShowEffevct){
                m_chooseEffect = UICreate.createEffect(gameObject,UrlManager.ModelPath("GUI_tubiao","effects/mainUI"),0,0,0,null,true);
                m_chooseEffect.SetScale(0.7f,0.7f,0.7f);
		 }

        if(sprSelect != null){
            sprSelect.gameObject.SetActive(isSelect);
            sprSelect.enable=false;
        }
		
		 if(m_chooseEffect != null){
            m_chooseEffect.gameObject.SetActive(isSelect);
		 }

    }

	public void SetRedPoid(bool isShow){
		if(m_nullRed != null) m_nullRed.gameObject.SetActive(isShow);
	}
    
    
    public void setIconSize(int w,int h)
    {
    	// Before InitUI the size is stored and used when the icon is created; afterwards the icon
    	// is resized at once.
    	if(icon == null){
    		iconH = h;
    		iconW = w;
    	}else{	    	
	    	icon.setSize(w,h);
    	}
    }
}
