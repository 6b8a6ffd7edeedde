/*
 * Hosts the activity UI. OnStart builds a title, a close button, the theme table and four detail
 * panels, then registers the mediator and requests the first activity. All panels share one
 * position and start hidden. UpdataWAPanel runs after each info response: it refills the theme
 * list, reselects lastIndex and activates only the panel that matches themeVO.actType. destroy
 * tears down every panel, removes the mediator and releases the atlas resource.
 */
using UnityEngine;
using AssemblyCSharp;

public class WonderActivityWindow : Window {

	private UIAtlasSimpleBg titleSprite;
	private CustomInlayButton closeButton;
	public XTableView themeTableView;

	public WAPanel1 panel1;
	public WAPanel2 panel2;
	public WAPanel3 panel3;
	public WAPanel4 panel4;

	protected override void OnStart ()
	{
		base.OnStart ();

		this.InitUI();

		// The mediator is registered before the request is sent, so the refresh notification sent
		// after the response has a listener.
		AppFacade.getInstance().RegisterMediator(new WonderActivityMediator(this));
		AppFacade.getInstance().SendNotification("S_GetWonderActivityInfo",WonderActivityUtil.awardIndex == -1 ? 0 : WonderActivityUtil.awardIndex);
	}

	public void InitUI() {

		setBGStyle("cellbg1");
		setSize(775,570);
		gameObject.name = "WonderActivityWindow";

		titleSprite = UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("wonderActivity","wa_bg_title"),388,-4,1,1,0);
		titleSprite.name = "TitleSprite";
		titleSprite.depth = NGUITools.CalculateNextDepth(content);

		// Replaces the base window's close button with a custom one placed at 775,51.
		btnClose.gameObject.SetActive(false);

		closeButton = UICreate.createCustomInlayButton(content,"closeBtn","closebtn_up","closebtn_press","",775,51,OnCloseButtonClick);
		closeButton.setDepth(13);

		themeTableView = UICreate.create<XTableView>(content,96,-196,0);
		themeTableView.name = "ThemeTableView";
		themeTableView.CreateSubviews<WAThemeCell>(150,408,70);

		// All four panels share position 448,-180. Only one is made active at a time.
		panel1 = UICreate.create<WAPanel1>(content,448,-180,0);
		panel1.name = "WAPanel1";
		panel1.baseDepth = 3;
		panel1.CreateSubviews();
		panel1.gameObject.SetActive(false);

		panel2 = UICreate.create<WAPanel2>(content,448,-180,0);
		panel2.name = "WAPanel2";
		panel2.baseDepth = 3;
		panel2.CreateSubviews();
		panel2.gameObject.SetActive(false);

		panel3 = UICreate.create<WAPanel3>(content,448,-180,0);
		panel3.name = "WAPanel3";
		panel3.baseDepth = 3;
		panel3.CreateSubviews();
		panel3.gameObject.SetActive(false);

		panel4 = UICreate.create<WAPanel4>(content,448,-180,0);
		panel4.name = "WAPanel4";
		panel4.baseDepth = 3;
		panel4.CreateSubviews();
		panel4.gameObject.SetActive(false);
	}

	public void UpdataWAPanel() {

		themeTableView.SetCellData(WonderActivityUtil.titleList);
		// Selects lastIndex with a null object, so the cell updates its background without sending
		// another request.
		themeTableView.XTableViewCellDidSeletedHandler(null,WonderActivityUtil.lastIndex);

		// 1001 shows panel3, 1004 and 1005 show panel2, 1002, 1003, 1006 and 1007 show panel1, and
		// 1010 shows panel4. Any other value leaves panel visibility as it was.
		switch (WonderActivityUtil.themeVO.actType) {

		case 1001:
			panel1.gameObject.SetActive(false);
			panel2.gameObject.SetActive(false);
			panel3.gameObject.SetActive(true);
			panel4.gameObject.SetActive(false);
			panel3.SetData();
			break;

		case 1004:
			panel1.gameObject.SetActive(false);
			panel2.gameObject.SetActive(true);
			panel3.gameObject.SetActive(false);
			panel4.gameObject.SetActive(false);
			panel2.SetData();
			break;

		case 1005:
			panel1.gameObject.SetActive(false);
			panel2.gameObject.SetActive(true);
			panel3.gameObject.SetActive(false);
			panel4.gameObject.SetActive(false);
			panel2.SetData();
			break;

		case 1002:
		case 1003:
		case 1006:
		case 1007:
			panel1.gameObject.SetActive(true);
			panel2.gameObject.SetActive(false);
			panel3.gameObject.SetActive(false);
			panel4.gameObject.SetActive(false);
			panel1.SetData();
			break;
		case 1010:
			panel1.gameObject.SetActive(false);
			panel2.gameObject.SetActive(false);
			panel3.gameObject.SetActive(false);
			panel4.gameObject.SetActive(true);
			panel4.SetData();
			break;
		default:
			break;
		}
	}

	private void OnCloseButtonClick(GameObject obj) {
		destroy();
	}

	public override void destroy() {
		
		if (titleSprite != null) {
			titleSprite.Clean();
			titleSprite = null;
		}
		closeButton = null;

		themeTableView.DestroySubviews();

		// Every panel is torn down, whether or not it is currently shown.
		panel1.DestroySubviews();
		panel3.DestroySubviews();
		panel2.DestroySubviews();
		panel4.DestroySubviews();

		AppFacade.getInstance().RemoveMediator(WonderActivityMediator.NAME);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("wonderActivity", "uiatlas"));
		
		base.destroy();
	}

}
