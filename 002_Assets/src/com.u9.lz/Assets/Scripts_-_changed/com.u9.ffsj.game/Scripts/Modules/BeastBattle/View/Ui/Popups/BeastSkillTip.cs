/*
 * Builds a modal skill tooltip at runtime from a BeastSkillData. initUI adds a UIPanel and a
 * half-transparent backdrop whose click destroys the popup. It then adds a board holding the icon,
 * name, level, description and unlock text, plus a guide label below the board. All depths are
 * offsets from depthParent so the tip stacks above its caller, and the board grows to fit the two
 * word-wrapped texts.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
public class BeastSkillTip : Popup
{
    private Dictionary<string, object> config;

    public float height = 0.0f;

    private UIPanel m_panel;

    private int deapth = 0;

    private int Hight;
    //初始化界面
    public void initUI(BeastSkillData data,int depthParent)
    {
        if (data == null)
        {
            return;
        }

        m_panel = gameObject.AddComponent<UIPanel>();
        //添加黑色背景--用于遮盖背景 UI
        UISprite m_blackBg = UICreate.createUISprite(m_panel.gameObject, "black_bg", 0, 0, closeUI);
        m_blackBg.color = new Color(1, 1, 1, 0.5f);
        m_blackBg.SetDimensions(1236, 740);
        // The backdrop sits at depthParent, the panel at +1, the board at +2, the icon frame and
        // divider at +3, and the icon and texts at +4, which keeps the draw order fixed relative
        // to the caller.
        m_blackBg.depth = depthParent;
        m_panel.depth = depthParent + 1;
        m_panel.renderQueue = UIPanel.RenderQueue.StartAt;
        // The render queue starts past the parent depth; for example, with depthParent 50 the
        // panel starts at 3400 + 50 + 10 = 3460.
        m_panel.startingRenderQueue = 3400 + depthParent +10;

        //添加装备背景图
        UISprite boadSprite = UICreate.createUISprite(gameObject, "tipsd", 0, 0);
        boadSprite.pivot = UIWidget.Pivot.Top;
        boadSprite.SetDimensions(312, 346);
        boadSprite.cachedTransform.localPosition = new Vector3(0, 100);
        boadSprite.depth = depthParent + 2;

		// The icon frame is a child of the board, offset to its upper left, and the skill icon
		// created next is centred inside it.
		UIAtlasImage boadbg = UICreate.createUIAtlasImage(boadSprite.gameObject, UrlManager.ModuleAtlasPath("skill", "activeSkillBg"),
                        -96, -48, 76, 76);
        boadbg.setDepth(depthParent + 3);
        boadbg.enable = false;

        UIAtlasImage m_skillIconImage = UICreate.createUIAtlasImage(boadbg.gameObject, UrlManager.ModuleAtlasPath("Beast", data.m_iconId), 0, 0, 76, 76);
        m_skillIconImage.setDepth(depthParent + 4);
        m_skillIconImage.enable = false;
        //技能名
        UILabel labName = UICreate.createLabelType(boadSprite.gameObject, data.m_skillName, 107, -40, -33, 172, 50, 24);

        UILabel labLevel = UICreate.createLabelType(boadSprite.gameObject, LanUtil.getValue(105131) + data.m_skillLevel, 101, -40, -73, 172, 30);
        // 分割线
        UISprite labline = UICreate.createUISprite(boadSprite.gameObject, "tipsj", 0, -83, null);
        labline.depth = depthParent + 3;
        labline.SetDimensions(278, 34);
         // Hight is the running top edge, measured downward from the board's top pivot, for each
         // stacked text. For example, a description 60 high sits at -115 and Hight becomes 115 +
         // 60 + 50 = 225 for the unlock text. If that text is 40 high, Hight ends at 265 and the
         // board is 285 tall.
         Hight = 115;
        UILabel labdesc = UICreate.createLabelType(boadSprite.gameObject, data.m_skillDes, 101,0,-115, 1, 1);
        // A fixed width of 260 with ResizeHeight makes the label grow downward with its text, and
        // its height is read below to place the next label.
        labdesc.overflowMethod = UILabel.Overflow.ResizeHeight;
        labdesc.width = 260;
        labdesc.pivot = UIWidget.Pivot.TopLeft;
        labdesc.spacingY = 5;
        labdesc.cachedTransform.localPosition = new Vector3(-130, - Hight, 0);
        labdesc.depth = depthParent + 4;
        Hight += labdesc.height;
        Hight += 50;

        UILabel labAtr = UICreate.createLabelType(boadSprite.gameObject, data.m_skillOpen, 101, 0, -Hight, 1, 1);
        labAtr.overflowMethod = UILabel.Overflow.ResizeHeight;
        labAtr.width = 260;
        labAtr.pivot = UIWidget.Pivot.TopLeft;
        labAtr.spacingY = 5;
        labAtr.cachedTransform.localPosition = new Vector3(-130, -Hight, 0);
        labAtr.depth = depthParent + 4;
        Hight += labAtr.height;
        boadSprite.width = 312;
        boadSprite.height = Hight + 20;

        UILabel labGuide = UICreate.createLabel(gameObject,LanUtil.getValue(310062),0,0,100,30,20);
        labGuide.depth = depthParent+1;
        labGuide.effectStyle = UILabel.Effect.None;
        labGuide.fontSize = 25;
        labGuide.pivot = UIWidget.Pivot.Center;
        // The guide is placed at a fixed -290 below the centre, regardless of the board's computed
        // height.
        labGuide.cachedTransform.localPosition = new Vector2(0,- 290);
        labGuide.applyGradient = true;
        labGuide.gradientBottom = Color.cyan;
    }
    public void closeUI(GameObject go)
    {
        // Destroys the whole popup, including the panel and backdrop added in initUI.
        DestroyObject(gameObject);
    }
}
