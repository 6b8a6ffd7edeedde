/*
 * Builds the window that explains the four totems: three header labels, then one row per totem
 * with an icon and two text columns. Each row's icon copies its colour from the iconList that
 * FourXiangInfoPanel assigns before show, so grey or white state carries over. Each row's text
 * comes from a localized string split on a comma: the first part goes to the column at x 155 and
 * the second to the column at x 355.
 */
using UnityEngine;
using AssemblyCSharp;

public class FourXiangPanel : Window
{
	/// <summary>
	/// Must hold at least four sprites and be set before the atlas load reaches initUI.
	/// </summary>
	public UISprite[] iconList;
	private string[] str = new string[] {"102308", "102309", "102310", "102311"};

	protected override void OnStart ()
	{
		setSize (585, 340);
		(UICreate.createUISprite (gameObject, "defaultBaseboard2", 296, -170)).SetDimensions(559,320);
		LoadManager.getInstance ().LoadModuleResource (UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace ("?", ""),initUI);
	}

	private void initUI (LoadParam param)
	{
		UIAtlas atlas = param.uiatlas;
		UILabel lbl = UICreate.createLabel (gameObject, LanUtil.getValue ("102305"), 40, -40, 150, 50);
		lbl.effectStyle = UILabel.Effect.Outline;
		lbl.effectColor = new Color (0/255f, 66/255f, 126/255f);
		lbl = UICreate.createLabel (gameObject, LanUtil.getValue ("102306"), 151,-40, 150, 50);	
		lbl.effectStyle = UILabel.Effect.Outline;
		lbl.effectColor = new Color (0/255f, 66/255f, 126/255f);
		lbl = UICreate.createLabel (gameObject, LanUtil.getValue ("102307"), 353,-40, 150, 50);
		lbl.effectStyle = UILabel.Effect.Outline;
		lbl.effectColor = new Color (0/255f, 66/255f, 126/255f);
		
		for (int i = 0; i < 4; i++) {
			UISprite icon = UICreate.createUISprite (gameObject, "fourxiang_icon" + (i + 1), 73, -85 - i * 68, onClick, atlas);
			icon.color = iconList[i].color;
			icon.depth = 1;
			// Every localized string must contain a comma, or Split(...)[1] below throws
			// IndexOutOfRangeException.
			lbl = UICreate.createNormalLabel(gameObject, LanUtil.getValue(str[i]).Split(',')[0], 155, -75 - i * 68, 180, 50);
			lbl.effectDistance = new Vector2(0.6f, 0.6f);
			lbl.effectStyle = UILabel.Effect.Outline;
			lbl.spacingY = 3;
			// A label containing a line break is raised 7 units, from -75 to -68, so its two lines
			// sit around the icon row.
			if(lbl.text.IndexOf("\n")>0)
				lbl.transform.localPosition = new Vector3(155,-68 - i * 68,0);
				
			lbl = UICreate.createNormalLabel(gameObject, LanUtil.getValue(str[i]).Split(',')[1], 355, -75 - i * 68, 200, 50);
			lbl.effectDistance = new Vector2(0.6f, 0.6f);
			lbl.effectStyle = UILabel.Effect.Outline;
			lbl.spacingY = 3;
			if(lbl.text.IndexOf("\n")>0)
				lbl.transform.localPosition = new Vector3(355,-68 - i * 68,0);
				
		}
	}

	private void onClick (GameObject g)
	{
		
	}

}
