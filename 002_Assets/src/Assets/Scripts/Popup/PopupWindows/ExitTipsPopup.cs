/*
 * Exit confirmation window that also previews the next day's login gifts. OnStart sizes the window
 * and builds a board, two images, a label, a confirm button that calls SDKInterface.Exit and then
 * closes, a cancel button, and five ToolImage cells filled from
 * LoginGiftDataCenter.GetNextDayGifts. destroy unloads both images, cleans each cell and clears
 * the static instance. getInstance creates a fresh GameObject carrying the component when none
 * exists.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;

public class ExitTipsPopup : Window
{
    protected override void OnStart()
    {
        base.OnStart();
        this.setSize(598, 299);
        this.InitUI();
    }
    public static ExitTipsPopup instance;
    private SimpleBg title,mm;
    private void InitUI()
    {
        UISprite sp = UICreate.createUISprite(content, "defaultBaseboard5", 332, -93);
        sp.SetDimensions(499, 161);

        mm = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("others/exitTipsBg.png"), 40, -70, 446, 364);
        mm.depth = 1;
        title = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("others/exitGameTitle.png"), 345, 15, 416, 62);

        UILabel lab = UICreate.createLabel(content, LanUtil.getValue(38), 180, -40,100, 30, 20);
        lab.depth = 2;
        lab.fontSize = 23;
        lab.applyGradient = true;
        lab.effectStyle = UILabel.Effect.None;
        lab.effectDistance = new Vector2(1, 1);
        lab.gradientBottom = new Color(1, 0.80784315f, 0.34117648f);

        Button btn = UICreate.createButton(content, LanUtil.getValue(39), 203,-208, 154,56, 28);
        btn.setDepth(2);
        btn.onClick = delegate(GameObject go) {
            SDKInterface.Exit();
            this.destroy();
        };
        Button btn2 = UICreate.createButton(content, LanUtil.getValue(40), 475, -208, 154, 56, 28);
        btn2.setDepth(2);
        btn2.onClick = delegate(GameObject go) {
            this.destroy();
        };

        // The five cells sit 88 apart, so their x positions are 163, 251, 339, 427 and 515.
        float px = 163;
        tool = new ToolImage[5];
        // The list must hold at least five gifts, because cells are filled by direct index.
        List<TipsItem> cL = LoginGiftDataCenter.GetNextDayGifts();
        for (int i = 0; i < tool.Length; i++)
        {
            tool[i] = UICreate.create<ToolImage>(content, px, -100);
            tool[i].name = i.ToString();
            tool[i].setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            tool[i].setPackImageDepth(2);
            TipsItem item = cL[i];
            ToolVO vo;
            // Ids below 4 get an icon from the toolIcon atlas with colour 4. Other ids get a full
            // item from MoreUtil.PackVo and the DEFAULT click type.
            if (item.id < 4)
            {
                vo = new ToolVO();
                vo.url = UrlManager.ModuleAtlasPath("toolIcon",item.id.ToString());
                vo.color = 4;
            }
            else
            {
                vo = MoreUtil.PackVo(item.id.ToString());
                tool[i].cellType = PackConfig.cellClickType.DEFAULT;
            }
            // The type is looked up in PackConfig for both kinds of id.
            vo.type = JsonUtil.getInt(PackConfig.getItemByID(item.id.ToString()), "type");
            vo.counts = item.amount;
            vo.bind = item.extra_1;
            tool[i].Value = vo;
            // Gifts with is_special equal to 1 get an extra effect on their cell.
            if (item.is_special == 1) UICreate.createEffect(tool[i].gameObject, UrlManager.ModelPath("GUI_qianghua_gold", "effects/equipEffect"), 0, 0, 0, null, true);
            px += 88;
        }
    }
    ToolImage[] tool;

    public override void destroy()
    {
        if (title != null)
        {
            title.Unload();
            title = null;
        }
        if (mm != null)
        {
            mm.Unload();
            mm = null;
        }
        if (tool != null)
        {
            for (int i = 0; i < tool.Length; i++)
            {
                if (tool[i] != null)
                {
                    tool[i].Clean();
                    tool[i] = null;
                }
            }
            tool = null;
        }
        base.destroy();
        // Clearing instance lets the next getInstance build a new window.
        instance = null;
    }
    public static ExitTipsPopup getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            // OnStart, and so InitUI, runs only after this returns.
            instance = go.AddComponent<ExitTipsPopup>();
        }
        return instance;
    }
}
