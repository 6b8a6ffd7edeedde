/*
 * Popup window that shows one flaunted object. show registers FlauntMediator, whose notification
 * calls setData. setData waits until initUI has run, refines item type codes, then creates one
 * child panel and passes itself in. The panel calls setBGsize back with its measured height, which
 * sizes and re-centres the window. destroy removes the mediator, and clicks outside the window,
 * found by onFrame, close it.
 */
using UnityEngine;
using AssemblyCSharp;

public class FlauntWindow : Window
{
	private UIEventListener listener;
	protected UISlicedSprite bg;
	private FlauntItem flauntItem;
	
	private FlauntEquip flauntEquip;
	
	private FlauntGift flauntGift;
	
	private FlauntEgg flauntEgg;
	
	private FlauntFashion flauntFashion;

	private PetSkillIntro petSkillIntro;

	private FlauntVO thisVO;
	
	void Start ()
	{
		transform.localPosition = new Vector3(-112 , 240 , 0);
		gameObject.name = "flaunt";
		setSize(width, height);
		initUI();
		transform.localScale = Vector3.one;
		
		// Clicking the parent object closes the window.
		if (gameObject.transform.parent != null) {
			listener = UIEventListener.Get(gameObject.transform.parent.gameObject);
			listener.onClick = onClose;
		}
	}
	
	protected override void OnLaterStart ()
	{
		base.OnLaterStart ();
		updateReaderQ (3410);
		// Centres horizontally on width at z -300; setBGsize later also centres vertically.
		gameObject.transform.localPosition = new Vector3 (-width / 2, 50 , -300);
	}
	
	protected void initUI()
	{
		bg = NGUITools.AddWidget<UISlicedSprite>(gameObject);
		bg.depth = -1;
		bg.pivot = UIWidget.Pivot.TopLeft;
		bg.name = "Background";
		// Uses the first of the three atlases that contains "cellbg1". If none does, the atlas
		// stays unset.
		if (MyUISettings.atlas.GetSprite ("cellbg1") != null)
			bg.atlas = MyUISettings.atlas ;
		else if (MyUISettings.atlas2.GetSprite ("cellbg1") != null)
			bg.atlas = MyUISettings.atlas2 ;
		else if (MyUISettings.atlas3.GetSprite ("cellbg1") != null)
			bg.atlas = MyUISettings.atlas3 ;
		bg.spriteName = "cellbg1";
		bg.transform.localScale = Vector3.one;
		bg.transform.localPosition = Vector3.one;

		// The background stays hidden until setData has built a panel.
		bg.gameObject.SetActive(false);
		
		isCreate = true;
		if(isWaiting) {
			isWaiting = false;
			setData(thisVO);
		}
	}

	//关闭窗口按钮
	public void onClose(GameObject gameobject)
	{
		destroy ();
	}
	
	public override void show()
	{
		AppFacade.getInstance().RegisterMediator(new FlauntMediator(this));
		base.show();
	}
	
	public override void destroy()
	{
		flauntItem = null;
		flauntEquip = null;
		petSkillIntro = null;
		bg.gameObject.SetActive (false);
		// Removing the mediator stops further "rGetFlauntInfo" notifications from reaching a
		// destroyed window.
		AppFacade.getInstance().RemoveMediator(FlauntMediator.NAME);
		base.destroy();
	}
	
	public void setData(FlauntVO vo) {

		if (vo == null)
			return;
		thisVO = vo;
		if (!isCreate) {
			
			isWaiting = true;
			return;
		}

		// For plain items, the message is decoded to read the item's own type. Item type 3003
		// becomes FLAUNT_GIFT and 3002 becomes FLAUNT_PETEGG. The change is written into the
		// shared vo, so the chosen panel sees the rewritten type too.
		if (vo.type == 10002)
		{
			Proto.Proto10002 vvv = MsgUtil.unSerialize( vo.msg, typeof(Proto.Proto10002)) as Proto.Proto10002;
			ToolVO itemVO = new ToolVO ();
			itemVO = MoreUtil.PackVo (vvv.item_id.ToString());
			itemVO.bind = vvv.bind_status;
			
			if (itemVO.type == 3003)
			{
				vo.type = FlauntUtil.FLAUNT_GIFT;
			}
			if (itemVO.type == 3002)
			{
				vo.type = FlauntUtil.FLAUNT_PETEGG;
			}
		}

		
		// Each case adds a new child GameObject at z -0.1, in front of the background, and hands
		// the panel the vo and this window. Each call to setData adds another child.
		switch(vo.type)
		{
		case FlauntUtil.FLAUNT_PETEGG:
			GameObject gpe = new GameObject ();
			flauntEgg = gpe.AddComponent<FlauntEgg>();
			gpe.transform.parent = this.transform;
			gpe.transform.localPosition = new Vector3(0, 0, -0.1f);
			gpe.name = "flauntEgg";
			flauntEgg.transform.localScale = new Vector3(1, 1, 1);
			flauntEgg.setDatas(vo,this);
			break;
			
		case FlauntUtil.FLAUNT_GIFT:
			GameObject gg = new GameObject ();
			flauntGift = gg.AddComponent<FlauntGift>();
			gg.transform.parent = this.transform;
			gg.transform.localPosition = new Vector3(0, 0, -0.1f);
			gg.name = "flauntGift";
			flauntGift.transform.localScale = new Vector3(1, 1, 1);
			flauntGift.setDatas(vo,this);
			break;
			
		case FlauntUtil.FLAUNT_ITEM:
			GameObject g = new GameObject ();
			flauntItem = g.AddComponent<FlauntItem>();
			g.transform.parent = this.transform;
			g.transform.localPosition = new Vector3(0, 0, -0.1f);
			g.name = "FlauntItem";
			flauntItem.transform.localScale = new Vector3(1, 1, 1);
			flauntItem.setDatas(vo,this);
			break;
			
		case FlauntUtil.FLAUNT_FASHION:
			GameObject gff = new GameObject ();
			flauntFashion = gff.AddComponent<FlauntFashion>();
			gff.transform.parent = this.transform;
			gff.transform.localPosition = new Vector3(0, 0, -0.1f);
			gff.name = "FlauntFashion";
			flauntFashion.transform.localScale = new Vector3(1, 1, 1);

			flauntFashion.setDatas(vo,this);
			
			break;
		case FlauntUtil.FLAUNT_EQUIP:
			GameObject ge = new GameObject ();
			flauntEquip = ge.AddComponent<FlauntEquip>();
			ge.transform.parent = this.transform;
			ge.transform.localPosition = new Vector3(0, 0, -0.1f);
			ge.name = "FlauntEquip";
			flauntEquip.transform.localScale = new Vector3(1, 1, 1);
			flauntEquip.setDatas(vo,this);
			break;
		case FlauntUtil.PET_SKILLINTRO:
			GameObject skl = new GameObject ();
			petSkillIntro = skl.AddComponent<PetSkillIntro>();
			skl.transform.parent = this.transform;
			skl.transform.localPosition = new Vector3(0, 0, -0.1f);
			skl.name = "PetSkillIntro";
			petSkillIntro.transform.localScale = new Vector3(1, 1, 1);
			petSkillIntro.setDatas(vo,this);
			break;
			
		// Unknown types build no panel, but the background below is still shown.
		default:
			break;
		}
		
		bg.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// The background is 20 taller than the content. Example: width 350 and height 300 give a
	/// background of 350×320 and a position of (-175, 150, -300).
	/// </summary>
	public void setBGsize(int height) {
		bg.SetDimensions (width, height+20);
		
		setSize (width, height);

		gameObject.transform.localPosition = new Vector3 (-width / 2, (height) / 2 , -300);
	}

	/// <summary>
	/// Acts only on the first left-button release, because isClick is never reset here. A ray of up
	/// to 100 units that hits anything other than an object named "flaunt", or a child of one,
	/// destroys the window. A ray that hits nothing keeps the window open.
	/// </summary>
	public void onFrame()
	{
		if (!isClick && Input.GetMouseButtonUp (0)) {
			isClick=true;

			var ray=UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
			UnityEngine.RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 100)) {

				if(hit.collider != null && ((hit.transform.parent != null && ( hit.transform.parent).name == "flaunt") || hit.collider.name == "flaunt"))
				{
				}
				else
				{
					destroy();
				}
			}
		}
	}

	public void Update()
	{
	}
	/// <summary>
	/// Public so child panels can size their content to it.
	/// </summary>
	public int width = 350;
	private int height = 100;
	private bool isCreate = false;
	private bool isWaiting = false;
	private bool isClick = false;
}
