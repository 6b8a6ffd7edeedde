/*
 * Builds one selectable card for a car type: a baseboard, a car image, name and level labels, and
 * a cost checkbox. CreateSubivews must run before CarType is set, because the setter calls
 * SetData, which writes into those widgets. A checkbox that turns on reports the card's type
 * through OnCarViewSelected; turning it off reports nothing.
 */
using UnityEngine;

public class FECarDetailView : MonoBehaviour
{
    private UISprite bgSprite;
    private UIAtlasSimpleBg carSprite;
    private UILabel nameLabel;
    private UILabel levelLabel;

    public CheckBox selectBox;

    /// <summary>
    /// Backing field for CarType. Assigning through CarType refreshes the widgets, but writing this
    /// field directly does not.
    /// </summary>
    private FactionExpressCarType _carType;
    public FactionExpressCarType CarType
    {
        get { return _carType; }
        set { _carType = value; SetData(); }
    }

    public OnFECarViewSelectEventHandler OnCarViewSelected;

    public void CreateSubivews()
    {
        bgSprite = UICreate.createUISprite(gameObject, "defaultBaseboard5", 0, 0);
        bgSprite.name = "BgSprite";
        bgSprite.SetDimensions(287, 363);

        carSprite = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("factionExpress", "greenCar"), 2, 48, 1, 1, 0); 
        carSprite.name = "CarSprite";
        // Each widget takes the next free depth under this object, so later widgets draw above the
        // baseboard and image.
        carSprite.depth = NGUITools.CalculateNextDepth(gameObject); 

        nameLabel = UICreate.createLabel(gameObject, "NameLabel", 0, 0, 100, 30, 20); 
        nameLabel.name = "NameLabel";
        nameLabel.pivot = UIWidget.Pivot.Center; 
        nameLabel.transform.localPosition = new Vector3(0, -74, 0);
        nameLabel.depth = NGUITools.CalculateNextDepth(gameObject); 

        levelLabel = UICreate.createLabel(gameObject, "LevelLabel", 0, 0, 100, 30, 20); 
        levelLabel.name = "LevelLabel";
        levelLabel.pivot = UIWidget.Pivot.Center; 
        levelLabel.transform.localPosition = new Vector3(0, -105, 0);
        levelLabel.depth = NGUITools.CalculateNextDepth(gameObject); 

        // The checkbox starts at x -80, and SetData moves it to -105 only for Silver.
        selectBox = UICreate.createCheckBox(gameObject, "free use", -80, -138);
        selectBox.name = "SelectBox";
        selectBox.onStateChange = OnSelectBoxClick;
    }

    void OnSelectBoxClick(bool state)
    {
        // Only a change to on is forwarded, so the owner hears each pick but not the other boxes
        // being unchecked.
        if (OnCarViewSelected != null && state)
            OnCarViewSelected(CarType, state);
    }

    void SetData()
    {
        carSprite.Url = FactionExpressUtil.SpriteNameWithCarType(CarType);
        nameLabel.text = FactionExpressUtil.TitleNameWithCarType(CarType);
        levelLabel.text = FactionExpressUtil.LevelStringWithCarType(CarType);

        if (CarType == FactionExpressCarType.Silver)
            selectBox.transform.localPosition = new Vector3(-105, -138, 0);

        selectBox.setText(FactionExpressUtil.CostStringWithCarType(CarType));
    }

    public void DestroySubviews()
    {
        // Only the car image is cleaned here; the label and checkbox references are just dropped.
        if (carSprite != null)
        {
            carSprite.Clean();
            carSprite = null;
        }

        nameLabel = null;
        levelLabel = null;
        selectBox = null;
    }
}
