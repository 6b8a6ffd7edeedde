/*
 * Draws one selectable car card: background, car image, name and health labels, and a check box
 * showing the car's cost. The owner calls InitUI, then fills vo and calls SetData, and sets
 * OnSelectHandler so that ticking the box reports the car type upward.
 */
using AssemblyCSharp;
using UnityEngine;

public class DeliveryCarCell : MonoBehaviour
{
	private UISprite bgSprite;
	private UIAtlasSimpleBg carSprite;
	private UILabel nameLabel;
	private UILabel healthLabel;
	public CheckBox selectBox;
	public CarSelectedHandler OnSelectHandler;
	 
	public CarVo vo;
	
	public void InitUI()
	{
		bgSprite = UICreate.createUISprite (gameObject, "defaultBaseboard5", 0, 0);
		bgSprite.name = "BgSprite";
		bgSprite.SetDimensions (287, 363);
		bgSprite.depth = 5;
		
		carSprite = UICreate.createUIAtlasSimpleBg (gameObject, UrlManager.ModuleAtlasPath("factionExpress","greenCar"), 3, 49, 1, 1);
		carSprite.name = "CarSprite";
		carSprite.depth = 6;
		
		nameLabel = UICreate.createLabel (gameObject, "");
		nameLabel.name = "NameLabel";
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.transform.localPosition = new Vector3 (0, -74, 0);
		nameLabel.depth = 6;
		
		healthLabel = UICreate.createLabel (gameObject, "");
		healthLabel.name = "healthLabel";
		healthLabel.pivot = UIWidget.Pivot.Center;
		healthLabel.transform.localPosition = new Vector3 (0, -105, 0);
		healthLabel.depth = 6;
		
		selectBox = UICreate.createCheckBox (gameObject, "", -80, -138);
		selectBox.name = "SelectBox";
		selectBox.onStateChange = OnSelectBoxClick;
		selectBox.setDepth (6);

		// OnSelectHandler is still null here, so the call forwards nothing and vo, which may also
		// be null, is never read.
		OnSelectBoxClick (true);
	}
	
	public void SetData()
	{
		if (vo == null)
			return;
		
		// vo.type 0, 1 and 2 choose the text color here and the car image below; any other type
		// leaves both labels empty and keeps the green car image set in InitUI.
		switch (vo.type) 
		{
		case 0:
			healthLabel.text = LanUtil.StringProfile (new string[]{"[6cdd91]", LanUtil.getValue (107307), vo.health.ToString (), "[-]"});
			nameLabel.text = LanUtil.StringProfile (new string[]{"[6cdd91]", vo.name, "[-]"});
			break;
		case 1:
			healthLabel.text = LanUtil.StringProfile (new string[]{"[04d9da]", LanUtil.getValue (107307), vo.health.ToString (), "[-]"});
			nameLabel.text = LanUtil.StringProfile (new string[]{"[04d9da]", vo.name, "[-]"});
			break;
		case 2:
			healthLabel.text = LanUtil.StringProfile (new string[]{"[ffff00]", LanUtil.getValue (107307), vo.health.ToString (), "[-]"});
			nameLabel.text = LanUtil.StringProfile (new string[]{"[ffff00]", vo.name, "[-]"});
			break;
		}
		
		switch (vo.type) 
		{
		case 0:
			carSprite.Url = UrlManager.ModuleAtlasPath("factionExpress","greenCar");
			break;
		case 1:
			carSprite.Url = UrlManager.ModuleAtlasPath("factionExpress","blueCar");
			break;
		case 2:
			carSprite.Url = UrlManager.ModuleAtlasPath("factionExpress","goldCar");
			break;
		}
		
		// A zero price shows the free text; otherwise the price and its currency name, looked up
		// by vo.moneyType in ToolUtil.Money, fill the format string.
		if(vo.money == 0)
			selectBox.setText (LanUtil.getValue (107308));
		else
			selectBox.setText (string.Format (LanUtil.getValue (107309), vo.money, ToolUtil.Money [vo.moneyType]));
	}
	
	public void OnSelectBoxClick(bool state)
	{
		// Only ticks are forwarded; unticking a box reports nothing.
		if (OnSelectHandler != null && state)
			OnSelectHandler ((CarType)vo.type,state);
	}
	
	public void Destroy()
	{
		// Drops the widget references and clears the car image; the GameObject itself is not
		// destroyed here.
		if (bgSprite != null)
			bgSprite = null;
		if (carSprite != null) {
			carSprite.Clean();
			carSprite = null;
		}
		if (nameLabel != null) {
			nameLabel.text = "";
			nameLabel = null;
		}
		if (healthLabel != null) {
			healthLabel.text = "";
			healthLabel = null;
		}
	}
}
