/*
 * Shows the detail tips for a god soul item inside the item detail window. Start reparents this
 * object under Base_ItemDetailWindow.bg_Click, adds a UIPanel above the window's depth, and builds
 * every widget in initComponet. setDatas may arrive before Start: it stores the data, sets
 * isWaiting, and initComponet replays the call once isCreate is true. Layout runs top to bottom:
 * each block is placed at containMAXHeight and that cursor is then lowered by the block's height.
 * The final absolute height is passed to the window's setBGsize.
 */
using System;
using UnityEngine;

public class GodSouldTips : BasePanel
{
    /// <summary>
    /// True when setDatas was called before the widgets existed; initComponet clears it and replays
    /// the call.
    /// </summary>
    private bool isWaiting;
    public bool isCreate;
    private UILabel itemNameText;
    private UILabel UsePos;
    private ToolImage itemImage;
    private UISprite separatorSprite1;
    private UISprite separatorSprite2;
    private GameObject go;
    private UISprite bgSprite;
    private UILabel gainDes;
    private UILabel soulDesText;
    private UILabel soulSplitText;
    private UIAtlasImage useImg;
    private UILabel soulDesTitle;
    private UILabel splitSoulTitle;
    private UIAtlasImage soulIcon;
    private ItemDetailWindow flawin;
    private ToolVO tempData = null;
    /// <summary>
    /// Vertical layout cursor, negative downward; it starts at 0 and setDatas only subtracts from
    /// it.
    /// </summary>
    public int containMAXHeight = 0;

    private void Start()
    {

        // bg_Click is static, so the detail window must have set it before this Start runs.
        bgSprite = Base_ItemDetailWindow.bg_Click;
        this.transform.parent = bgSprite.transform;
        // Depth 4 above the detail window so the tips draw on top of it.
        this.gameObject.AddComponent<UIPanel>().depth = Base_ItemDetailWindow.depth + 4;
        this.name = "Tips";
        initComponet();
    }

    private void initComponet()
    {
        //名称
        itemNameText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        itemNameText.alignment = NGUIText.Alignment.Center;
        itemNameText.pivot = UIWidget.Pivot.Left;
        itemNameText.transform.localPosition = new Vector3(111f, -25f, 0f);
        itemNameText.fontSize = 20;
        itemNameText.name = "itemNameText";
        itemNameText.depth = 1;

        //使用
        useImg = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "b-yi"), 31, -31, 50, 50);
        useImg.setSize(68, 66);

        //物品图标
        go = UICreate.createGameObject(this.gameObject, 0, 0, 0f);
        itemImage = go.AddComponent<ToolImage>();
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(56, -85, 0);
        go.name = "itemImage";
        itemImage.setPackImageDepth(2);
        itemImage.showItemCount = false;
        itemImage.enable = false;
        //使用位置
        
        UsePos = UICreate.createLabel(this.gameObject, LanUtil.getValue(110097), 0, 0, 100, 30, 20);
        UsePos.transform.localPosition = new Vector3(111,-75,0);
        UsePos.name = "usePos";
        UsePos.depth = 2;
        UsePos.fontSize = 18;

        //分割线
        separatorSprite1 = UICreate.createUISprite(this.gameObject, "tipsj", 0f, 0f, null, null);
        separatorSprite1.name = "separatorSprite1";
        separatorSprite1.pivot = UIWidget.Pivot.TopLeft;
        separatorSprite1.transform.localPosition = new Vector3(29f, -110f, 0f);
        separatorSprite1.SetDimensions(253, 34);

        //碎片属性标题
        soulDesTitle = UICreate.createLabel(this.gameObject, LanUtil.getValue(110099), 10, -160, 100, 30, 20);
        SetTitleStyle(soulDesTitle);

        //碎片属性
        soulDesText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        soulDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
        soulDesText.pivot = UIWidget.Pivot.TopLeft;
        soulDesText.name = "soulDesText";
        soulDesText.SetDimensions(285, 20);
        soulDesText.spacingY = 4;
        soulDesText.fontSize = 18;
        
        //拆分可得标题
        splitSoulTitle = UICreate.createLabel(this.gameObject, LanUtil.getValue(110100), 0, 0, 100, 30, 20);
        SetTitleStyle(splitSoulTitle);

        //拆分图标+数量
        soulIcon = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("godSoul", "money1"), 0, 0, 50, 50);
        soulIcon.setSize(20, 20);
        // Child of soulIcon offset 20 px right, so it follows the icon when setDatas moves it.
        soulSplitText = UICreate.createLabel(soulIcon.gameObject, "", 20, 0, 100, 30, 20);

        //拆分分割线
        UISprite lineOne = UICreate.createUISprite(soulIcon.gameObject, "tipsline", 0, 0, null, null);
        lineOne.name = "lineOne";
        lineOne.pivot = UIWidget.Pivot.TopLeft;
        lineOne.SetDimensions(255, 2);
        lineOne.transform.localPosition = new Vector2(15, -15);

        //获取标题
        gainDes = UICreate.createLabel(this.gameObject, LanUtil.getValue(110045), 0, 0, 100, 30, 20);
        gainDes.pivot = UIWidget.Pivot.TopLeft;
        gainDes.name = "gainDes";
        gainDes.spacingY = 7;
        gainDes.overflowMethod = UILabel.Overflow.ResizeHeight;
        gainDes.SetDimensions(285, 20);
        gainDes.color = Color.white;
        // Hidden until setDatas finds a non-empty getWay.
        gainDes.gameObject.SetActive(false);
        gainDes.fontSize = 18;

        isCreate = true;
        // Replays a setDatas call that arrived before the widgets existed.
        if (isWaiting == true)
        {
            isWaiting = false;
            setDatas(tempData, flawin);
        }
    }

    /// <summary>
    /// 设置标题样式
    /// </summary>
    /// <param name="DesTitle"></param>
    private static void SetTitleStyle(UILabel DesTitle)
    {
        // Shared gradient and outline style for both section titles.
        DesTitle.applyGradient = true;
        DesTitle.gradientTop = new Color(1, 0.92156863f, 0.5882353f);
        DesTitle.gradientBottom = new Color(0.8627451f, 0.50980395f, 0.078431375f);
        DesTitle.effectStyle = UILabel.Effect.Outline;
        DesTitle.effectColor = new Color(0.19607843f, 0.19607843f, 0.19607843f);
    }
    public void setDatas(ToolVO data, ItemDetailWindow fw)
    {
        // A null argument is ignored and leaves the stored state untouched.
        if (data == null)
            return;
        tempData = data;
        flawin = fw;
        if (isCreate == false)
        {
            isWaiting = true;
        }
        else
        {
            // QuasInt maps the item colour index to an NGUI colour code, wrapped as
            // "[code]name[-]".
            itemNameText.text = "[" + ToolUtil.QuasInt[tempData.color] + "]" + tempData.name + "[-]";
            itemImage.Url = tempData.url;
            if (tempData.godSoulVo.index <= 0)
            {
                useImg.gameObject.SetActive(false);
            }
            string containStr = "";
            // Essence gets fixed text 110098; Normal and Core format 110097 with their kind label
            // and use_lvl; any other kind leaves the text empty.
            switch (tempData.godSoulVo.kind)
            {
                case GodSoulKind.Essence:
                    containStr = LanUtil.getValue(110098) + "\n";
                    break;
                case GodSoulKind.Normal:
                    containStr = String.Format(LanUtil.getValue(110097), LanUtil.getValue(110101), data.use_lvl);
                    break;
                case GodSoulKind.Core:
                    containStr = String.Format(LanUtil.getValue(110097), LanUtil.getValue(110102), data.use_lvl);
                    break;
                default:
                    break;
            }
            UsePos.text = containStr;
            // Properties start at y -175, and the cursor is lowered by the same 175.
            soulDesText.transform.localPosition =  new Vector3(10,  -175  , 0);
            containMAXHeight -= 175 ;
            //属性
            GodSoulPropertyVO[] propertyVOs = tempData.godSoulVo.PropertyVOs;
            for (int i = 0; i < propertyVOs.Length; i++)
            {
                // Appended to the label's existing text; each entry ends with "[-]" to close its
                // colour and with a newline.
                soulDesText.text += propertyVOs[i].ToString() + "[-]" + "\n";
            }
            // With no properties the placeholder 110103 replaces the text.
            if (propertyVOs.Length <= 0)
                soulDesText.text = LanUtil.getValue(110103) + "\n";

            soulDesText.MakePixelPerfect();
            // Height is read after MakePixelPerfect so the property block's measured height moves
            // the cursor. Example: 0 to -175, a 60 px block gives -235, the title sits at -235,
            // the icon at -260, and the cursor ends at -290 before the gain text.
            containMAXHeight -=  soulDesText.height ;

            //拆分获得标题
            splitSoulTitle.transform.localPosition =new Vector2(10, containMAXHeight);
            containMAXHeight -= 25 ;

            //拆分获得
            soulIcon.transform.localPosition =new Vector2(20, containMAXHeight );
            soulSplitText.text = tempData.godSoulVo.expDescompose.ToString();
            containMAXHeight -= 30 ;


            //获取
            if (!string.IsNullOrEmpty(tempData.godSoulVo.getWay))
            {
                gainDes.gameObject.SetActive(true);
                gainDes.text = tempData.godSoulVo.getWay + "\n";
                gainDes.transform.localPosition = new Vector3(0, containMAXHeight, 0);
                gainDes.MakePixelPerfect();
                containMAXHeight -= gainDes.height ;
            }
            // The absolute value of the cursor is the content height, e.g. -330 gives a background
            // height of 330.
            flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight)), 0);
            // References are dropped once the layout is applied.
            flawin = null;
            tempData = null;
        }

    }
}
