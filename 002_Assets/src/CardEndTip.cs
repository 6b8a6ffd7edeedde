/*
 * A singleton window with a card-ending notice: the player's nickname, a picture, a card-type
 * word, and a button that opens PayWindow through a menuOpen notification. getInstance creates a
 * GameObject carrying the component on first use, and OnStart builds the layout and sets the depth
 * and render queue. initUI picks the card word by indexing cardName with type at the moment it
 * runs. showWindow sets type only after show is called. destroy cleans the two atlas images before
 * the base teardown.
 */
using UnityEngine;
using AssemblyCSharp;

public class CardEndTip : Window
{
    public static CardEndTip instance;

    int type;
    Button pay;

    UISprite bb;
    UIAtlasSimpleBg women;
    UIAtlasSimpleBg typeword;
    UILabel lblName;
    UILabel lblContent;
    UILabel lblTips;
    
    /// <summary>
    /// Only indexes 0 and 1 exist, so any other type throws when the card word is built.
    /// </summary>
    private string[] cardName = new string[] { "special_card", "extreme_card" };

    protected override void OnStart()
    {
        setBGStyle("cellbg1");
        initUI();
        z = -700;
        updateReaderQ(3410);
    }

    private void initUI()
    {
        setSize(528, 251);
        pay = UICreate.createButton(gameObject, LanUtil.getValue(102520),
            363, -187, 154, 56, 28);
        pay.setSize(125, 58);
        pay.setDepth(2);

        // The click only opens the pay window; this tip stays open.
        pay.onClick = (GameObject go) =>
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PayWindow", 0, 0, null, null));
        };

        bb = UICreate.createUISprite(gameObject, "defaultBaseboard5", 264, -119, null, null);
        bb.SetDimensions(499, 210);
        bb.depth = 1;

        women = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("fund", "women"), 119, -83);
        women.depth = 2;

        typeword = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("fund",cardName[type]), 365, -72);
        typeword.depth = 2;

        // The NGUI color tags show the nickname in ffbb00 and then reset the color.
        lblName = UICreate.createLabel(gameObject, LanUtil.getValue(102521) + "[ffbb00]" + PlayerData.getInstance().data.nickname + "[-]", 154, -41, 100, 30, 20);
        lblName.effectStyle = UILabel.Effect.None;
        lblName.depth = 2;

        lblContent = UICreate.createLabel(gameObject, LanUtil.getValue(102522), 0, 0, 100, 30, 20);
        lblContent.pivot = UIWidget.Pivot.TopLeft;
        // With a top-left pivot this position is the box's corner, and ClampContent inside 304 by
        // 138 cuts off text that does not fit.
        lblContent.transform.localPosition = new Vector3(192, -63);
        lblContent.overflowMethod = UILabel.Overflow.ClampContent;
        lblContent.SetDimensions(304, 138);
        lblContent.spacingY = 4;
        lblContent.effectStyle = UILabel.Effect.None;
        lblContent.depth = 2;

        lblTips = UICreate.createLabel(gameObject, LanUtil.getValue(102523), 20, -236, 100, 30, 20);
        lblTips.fontSize = 18;
        lblTips.effectStyle = UILabel.Effect.None;
        lblTips.depth = 1;

    }

    /// <summary>
    /// show runs before type is stored, so anything that show triggers reads the previous type.
    /// </summary>
    public void showWindow(int type)
    {

        this.show();
        this.type = type;
        
    }

    //销毁
    public override void destroy()
    {
        if (women != null)
        {
            women.Clean();
            women = null;
        }

        if (typeword != null)
        {
            typeword.Clean();
            typeword = null;
        }

        base.destroy();
    }



    /// <summary>
    /// Creates a new GameObject named CardEndTip with this component the first time; later calls
    /// return the stored instance.
    /// </summary>
    public static CardEndTip getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<CardEndTip>();
            go.name = "CardEndTip";
        }

        return instance;
    }

}
