/*
 * Shows a tip panel with a title and description for an icon button. Start adds a collider and an
 * optional atlas or sprite icon, then wires input by closeMode: in HoldOn a press shows and a
 * release hides, and in AnyClick a click shows and Update hides on a mouse-up outside the button.
 * onHoldOn runs before each show, so the caller can supply data through SetData; the panel is
 * built on the first show and afterwards only toggled.
 */
using UnityEngine;


/**
 * pc手机界面长按 显示tips的提示条
 * <p>pc点击才生效, 手机按下就生效</p>
 **/
public class HoldOnTipsButton : MonoBehaviour
{
	/**
	 * 关闭模式, 默认长按关闭
	 * HoldOn: 长按时显示tips
	 * AnyClick: 点击按钮显示tips , 点击任意位置隐藏tips
	 */
	public CloseMode closeMode = CloseMode.HoldOn;
	
	public enum CloseMode
	{
		/**
		 * <p> HoldOn: 长按时显示tips</p>
		 */
		HoldOn,
		/**
		 * <p> AnyClick: 点击按钮显示tips , 点击任意位置隐藏tips </p>
		 */
		AnyClick
	}
	
	private string url;
	
	public string spriteName;
	public Vector3 tipsPos = new Vector3(10,80);
	
	private UISprite bg;
	
	private UISprite bgTitle;
	
	private UISprite btnClose;
	
	private UISprite sprIcon;
	
	private int depth = 10;
	private Vector2 boxSize = Vector2.zero;
	private UIAtlasImage btnIcon;
	
	private UILabel labTitle;
	
	private UILabel labDesc;
	
	private GameObject tips;
	
	//长按图标的时候会调用此回调,可以通过data传值,更新tips的数据
	public VoidDelegate onHoldOn;
	
	public delegate void VoidDelegate(HoldOnTipsButton btnHoldOn);
	
	public HoldOnTipsVO data;
	
	private UIWidget tipWidget;
	
	private BoxCollider boxCollider;

	private UIEventListener listener;
	
	public void Start()
	{
		this.name = "HoldOnTipsButton";
		boxCollider = NGUITools.AddWidgetCollider(gameObject);
		listener = UIEventListener.Get(gameObject);
		
		if (!string.IsNullOrEmpty(url))
		{
			btnIcon = UICreate.createUIAtlasImage(gameObject,url, 0,0,50,50);
			btnIcon.isBanClick = true;
			btnIcon.onLoadComplete = OnLoadComplete;
		}
		
		if (!string.IsNullOrEmpty(spriteName))
		{
			sprIcon = UICreate.createUISprite(gameObject, spriteName, 0, 0, null);
			// A boxSize still at zero means SetBoxSize was not called, so the collider takes the
			// icon's size; an explicit size is kept.
			if(boxSize == Vector2.zero)SetBoxSize(sprIcon.width, sprIcon.height);
		}
		// The listener is chosen only here, so changing closeMode later affects Update's hiding
		// but not the press or click wiring.
		if(closeMode == CloseMode.HoldOn)listener.onPress = OnBtnPress;
		else
		{
			listener.onClick = OnBtnClick;
		}
		SetDepth(depth);
	}
	
	private void OnBtnClick( GameObject go)
	{
		if(onHoldOn!=null)
		{
			onHoldOn(this);
		}
		ShowTips();
	}
	
	private void OnLoadComplete(GameObject go)
	{
		UIAtlasImage atlasImg = go.GetComponent<UIAtlasImage>();
		// The loaded image is sized to its original dimensions, and the collider follows unless a
		// size was already set.
		atlasImg.setSize((int)atlasImg.originalWidth,(int)atlasImg.originalHeight);
		if(boxSize == Vector2.zero)SetBoxSize((int)atlasImg.originalWidth,(int)atlasImg.originalHeight);
	}
	
	private void OnBtnPress(GameObject go, bool state)
	{
		if (state == true)
		{
			if(onHoldOn!=null)
			{
				onHoldOn(this);
			}
			ShowTips();
		}
		else
		{
			HideTips();
		}
	}
	
	private void HideTips( GameObject go)
	{
		HideTips();
	}
	
	private void HideTips()
	{
		if(tips!=null)tips.gameObject.SetActive(false);
		
	}
	
	public string Url
	{
		get{ return url;}
		
		set
		{
			url = value;
			// A Url set before Start decides whether an icon is created; after that, only an
			// existing icon is updated.
			if( btnIcon!=null)btnIcon.Url = url;
		}
	}
	
	public void Update()
	{
		if(closeMode == CloseMode.AnyClick)
		{
			if(Input.GetMouseButtonUp(0)&&HitOther())
			{
				HideTips();
			}
		}
	}
	
	private bool HitOther()
	{
		Vector3 pos = transform.position;
		// A mouse-up counts as outside when the ray from the UI camera through the cursor misses
		// these bounds.
		Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(transform);

        Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);

        if (bounds.IntersectRay(ray) == true)
        {
            return false;
        }

        return true;
	}
	
	private void ShowTips(){
		// Without data nothing is shown; onHoldOn runs just before this, so it can still supply
		// data in time.
		if(data == null)return;
		if(tips!=null)tips.gameObject.SetActive(true);
		else CreateTips();
	}
	
	private void CreateTips(){
		
		if(data == null)return;

            tips = UICreate.createGameObject(gameObject, tipsPos.x, tipsPos.y, tipsPos.z);
            labDesc = UICreate.createLabelType(tips, "", 139, 0, 0, 275, 1, 20);
            labDesc.spacingY = 7;
            labDesc.overflowMethod = UILabel.Overflow.ResizeHeight;

            bg = UICreate.createUISprite(tips, "tips", 0, 0, null);
            // The background is anchored to the description with extra space at the top, leaving
            // room for the title above the text.
            bg.SetAnchor(labDesc.gameObject, -15, -15, 10, 70);
            bg.autoResizeBoxCollider = true;
            bg.gameObject.AddComponent<BoxCollider>();


            labTitle = UICreate.createLabelType(tips, "", 138, 0, 0, 1, 1, 20);
            labTitle.SetAnchor(labDesc.gameObject);
            labTitle.leftAnchor.relative = 0;
            labTitle.rightAnchor.relative = 1;
            labTitle.bottomAnchor.relative = 1;
            // Relative values of 1 on top and bottom tie the title to the description's top edge,
            // and the absolute offsets set below place it 27 to 50 units above.
            labTitle.topAnchor.relative = 1;

            bgTitle = UICreate.createUISprite(tips, "tips_jianbian", 0, 0, null);
            bgTitle.SetDimensions(300, 60);
            bgTitle.SetAnchor(labTitle.gameObject);
            bgTitle.leftAnchor.target = bg.transform;
            bgTitle.rightAnchor.target = bg.transform;
            bgTitle.topAnchor.absolute = 0;
            bgTitle.bottomAnchor.absolute = -17;




            bgTitle.leftAnchor.absolute = 10;
            bgTitle.rightAnchor.absolute = -10;



            labTitle.topAnchor.absolute = 50;
            labTitle.bottomAnchor.absolute = 27;
            if (closeMode == CloseMode.AnyClick)
            {
                btnClose = UICreate.createUISprite(labTitle.gameObject, "btn_close", 150, 30, HideTips);
                btnClose.SetDimensions(45, 45);
            }

            // UpdateData and SetDepth return early while tips is null, so both run again here once
            // the widgets exist.
            UpdateData();
            SetDepth(depth);
	}
	
	///<summary> 设置boxcollider的大小,HoldOnButton的width和height属性无效<br/> </summary>
	///<Param id="w">width</Param>
	///<Param id="h">height</Param>
	
	public void SetBoxSize(int w, int h){
		boxSize = new Vector2(w,h);
		if(boxCollider!=null)boxCollider.size = boxSize;
	}
	
	///<summary> 设置UIHoldOnButton的depth属性,设置之后,在显示tips的时候,会自动调整tips的depth<br/> </summary>
	///<Param id="depth"> depth属性</Param>
	
	public void SetDepth(int depth){
		this.depth = depth;
		if(btnIcon!=null)btnIcon.setDepth(depth);
		if(tips==null)return;
		// Keeps the layers in order above the button: background, title bar, both texts, then the
		// close button.
		bg.depth = depth+1;
		bgTitle.depth = depth+2;
		labTitle.depth = depth+3;
		labDesc.depth = depth+3;
		if(btnClose!=null)btnClose.depth = depth + 4;
	}
	
	/// <summary>
	/// 设置tips的位置
	/// </summary>
	/// <param name="pos">相对位置</param>
	
	public void SetTipsPos(Vector3 pos){
		tipsPos = pos;
		if(tips == null)return;
		tips.transform.localPosition = tipsPos;
	}
	
	///<summary> 设置tips数据 <br/> </summary>
	///<Param id="data"> HoldOnTipsVO</Param>
	public void SetData(HoldOnTipsVO data){
		string[] str = data.desc.Split('\n');
		// Pads the description with newlines to keep a minimum height, where i counts 40
		// characters as one line. A 50-character single line gives i = 1 and len = 1, so three
		// newlines are added; from 200 characters on, none are added. The desc of the passed
		// object is changed.
		for(int i = data.desc.Length/40,len = str.Length;len<5-i;len++){
			data.desc  = data.desc + "\n";
		}
		this.data = data;
		UpdateData();
	}
	
	///<summary> 刷新数据 </summary>

	 public void UpdateData ()
	{
		// There are no labels before the first show; CreateTips calls this again once they exist.
		if (tips == null)
			return;
		labDesc.text = data.desc;
		labTitle.text = data.title;
	}
}

public class HoldOnTipsVO
{
	///<summary> 标题 </summary>
	public string title;

	///<summary> 描述 </summary>
	public string desc;
}
