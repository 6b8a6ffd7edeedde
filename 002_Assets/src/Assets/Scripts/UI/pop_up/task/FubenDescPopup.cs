/*
 * Popup that shows an instance description and a row of skill icons with their names. setData can
 * come before or after the UI exists: it stores the dictionary, and initUI, run from OnStart, sets
 * isCreate and then replays any stored data.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class FubenDescPopup : Window
{
	private UILabel lblDesc;
	private Dictionary<string,object> data;

	private bool isCreate=false;
	protected override void OnStart ()
	{
		setSize(585,390);
		initUI ();
	}

	private void initUI()
	{
		isCreate=true;
		UISprite bg= UICreate.createUISprite (gameObject ,"defaultBaseboard2", 296,-195);
		bg.SetDimensions (559, 370);
		UILabel label= UICreate.createLabel (gameObject,LanUtil.getValue("102352"),31,-33,100,30,20);
		label.fontSize=19;
		label.effectStyle=UILabel.Effect.Outline;
		label.effectColor=new UnityEngine.Color32 (0, 66, 131, 255);
		label= UICreate.createLabel (gameObject,LanUtil.getValue("102353"),31,-220,100,30,20);
		label.fontSize=19;
		label.effectStyle=UILabel.Effect.Outline;
		label.effectColor=new UnityEngine.Color32 (0, 66, 131, 255);
		lblDesc= UICreate.createLabel (gameObject,LanUtil.getValue("102354"),0,0,100,30,20);
		lblDesc.overflowMethod = UILabel.Overflow.ResizeHeight;
		lblDesc.pivot = UIWidget.Pivot.TopLeft;
		lblDesc.SetDimensions (550, 180);
		lblDesc.transform.localPosition = new UnityEngine.Vector3 (31, -56, 0);
		lblDesc.spacingY = 6;
		lblDesc.spacingX = 2;
		lblDesc.effectStyle = UILabel.Effect.Outline;

		// The plate and panel behind the skill icon row sit at depth 1, under the icons drawn at
		// depth 2.
		UIAtlasSimpleBg itemimage3 = UICreate.createUIAtlasSimpleBg (gameObject, UrlManager.ModuleAtlasPath ("skill", "lightBG"), 85, -292, 101, 105);
		itemimage3.name="itemImage3";
		itemimage3.depth=1;
		UISprite defaultBaseboard3= UICreate.createUISprite (gameObject,"defaultBaseboard3", 347,-292);
		defaultBaseboard3.depth = 1;
		defaultBaseboard3.SetDimensions (421, 101);

		if(data!=null)setData(data);
	}

	public void setData(Dictionary<string, object> data)
	{
		this.data = data;
		if (!isCreate)return;
		// Expects the keys desc and skill; a missing key makes the Dictionary indexer throw
		// KeyNotFoundException.
		lblDesc.text =data["desc"].ToString ();
		// A description printed taller than 140 pixels is moved up by 10.
		if (lblDesc.printedSize.y > 140)lblDesc.transform.localPosition = new UnityEngine.Vector3 (31, -46, 0);
		List<object> arr = data ["skill"] as List<object>;
		for (int i = 0; i < arr.Count; i++)
		{ 
			// Icons are spaced 105 apart starting from x 84, so the third skill (i = 2) sits at x
			// 294, with its name centred below it at y -356.
			UICreate.createUIAtlasSimpleBg (gameObject, UrlManager.ModuleAtlasPath ("skillIcon", arr [i].ToString ()), 84+105*i, -294, 1, 1).setDepth(2);
			UILabel label= UICreate.createLabel (gameObject,JsonUtil.getString(SkillConfig.getPlayerConfig(), arr [i].ToString () + ".name"),0,0,100,30,20);
			label.pivot = UIWidget.Pivot.Center;
			label.transform.localPosition = new UnityEngine.Vector3 (84 + 105 * i, -356, 0);
			label.effectStyle = UILabel.Effect.Outline;
			label.effectDistance = new UnityEngine.Vector2 (0.8f, 0.8f);
		}
	}

	public override void destroy ()
	{
		base.destroy ();
		// Frees the skill atlas resource after the base window has been torn down.
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("skill", "uiatlas"));
	}
}
