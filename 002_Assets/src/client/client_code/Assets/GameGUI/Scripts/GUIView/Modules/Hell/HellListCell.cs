/*
 * Shows one row of a list of entries, filled from a HellVO whose type selects the name table, icon
 * and red point, and whose id sets the state look. createChildren builds the widgets once, setData
 * fills them on each reuse, and a click opens the detail window for the row's type with the row's
 * id. PlayFinishEffect runs a timed chain: a flying effect tweens into the cell, then a highlight
 * plays, and after 1.1 s the state label is shown again and scaled from 4× down to 1×.
 * HellManager's finish ids and isShowFinish decide whether setData hides the state label until
 * that chain ends.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;


/// <summary>
/// Rows are reused: setData may run many times on one instance, so every field it sets must be set
/// again or replaced on each call.
/// </summary>
public class HellListCell : DragListCell
{
    //跟id偏移量1，因为从0开始
    private string[] strname = {
        "반달낫","청한검","봉황선","자련망치","진마방패",
		"유뢰현극","육마황도","용소명칼","운일청봉","황룡천소"
    };
    //跟id偏移量1001，因为从0开始
    private string[] strname1 = {
        "귀궁도","지전도","지선도","장생도","상궁도","구궁도",
        "승천도","상청도","태청도","옥청도","태극도","양의도","무극도"
    };



    //跟id偏移量2001，因为从0开始
    private string[] strname2 = {
        "청룡","주작","백호","현무","기린","대붕","응룡","영소"
    };


    //id
    public int id;

    //文字标题
    UILabel sprTitle;
    //文字描叙
    UILabel labSummaryint;
    //状态
    FinishLabel sprState;
    /// <summary>
    /// Icon image loaded from the "equippart" atlas by the VO's icon name.
    /// </summary>
    UIAtlasSimpleBg sprIcon;
    UIEffect hightEffect;
    /// <summary>
    /// Lives only between PlayFly2CellEffect and PlayHightLightEffect, which destroys it.
    /// </summary>
    UIEffect fly2CellEffect;
    UISprite bgCell;
    UILabel labSummary;
    /// <summary>
    /// Copied from the VO in SetDataType; OnClickThis picks the window to open from it.
    /// </summary>
    int type;

    UIAtlasImage sprSkill;


    RedPoint redPoint;    // 红点

    protected override void createChildren()
    {
        onClick = OnClickThis;
        base.createChildren();
        bgCell = UICreate.createUISprite(gameObject, "board3_1");
        bgCell.SetDimensions(584, 112);
        // Depth -2 puts the board behind the icon frame (-1) and the icon (1).
        bgCell.depth = -2;
        //图标背景八卦
        UIAtlasImage bg_icon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "toolBG_1"), -238, 0, 84, 84);
        bg_icon.setDepth(-1);

        sprIcon = UICreate.createUIAtlasSimpleBg(gameObject, "", -238, 0, 72, 72);
		sprIcon.depth = 1;

		sprTitle = UICreate.createLabel(gameObject, "", -184, 24, 100, 30);
        sprTitle.effectStyle = UILabel.Effect.None;
        sprTitle.fontSize = 24;

		// Created with frame 9, the same frame SetState uses for ACCEPT.
		sprState = UICreate.createfinishlabel (gameObject,9, 211f, 0f, (-0.01f));

        labSummary = UICreate.createLabelType(gameObject, "", 101, -184, -18,327, 50);
        labSummary.effectStyle = UILabel.Effect.None;

        // Fixed prompt text; setData never changes it.
        labSummaryint = UICreate.createLabelType(gameObject, "·터치하여 확인", 107, -40, 24, 280, 50);

        labSummaryint.effectStyle = UILabel.Effect.None;
    }

    void OnClickThis(GameObject go)
    {
        // The row's id goes in as open data; HellTelvarelShiWindow.SetOpenData parses it into its
        // id. A type matching none of the branches makes the click do nothing.
        if (type == 1)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellTelvarelShiWindow", 0, 0, null, id));
        }
        else if (type == 2)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellDaLuoWindow", 0, 0, null, id));
        }
        else if (type == 3)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellYuLingWindow", 0, 0, null, id));
        }
        else if (type == 4)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellBaizeWindow", 0, 0, null, id));
        }

    }

    void OnCLickSkill(GameObject go)
    {

    }


    void Init()
    {

    }

    protected override void setData(object data)
    {
        // A null or non-HellVO argument gives a null vo, and SetDataType then throws on vo.type.
        HellVO vo = data as HellVO;

        SetDataType(vo);
    }

    private void SetDataType(HellVO vo)
    {
        // Each branch casts to the VO subtype for its type, so the type value must match the
        // object's real class or the cast yields null.
        if (vo.type == 1)
        {

            HellTelvarelShiVO jsvo = vo as HellTelvarelShiVO;
            this.id = jsvo.id;
            // Name index is id - 1, so id 1 reads the first entry and id 10 the last; ids outside
            // 1–10 throw IndexOutOfRangeException.
            sprTitle.text = strname[jsvo.id - 1];
            labSummary.text = jsvo.summary;
            type = jsvo.type;
            //设置图片
            sprIcon.Url = UrlManager.ModuleAtlasPath("equippart", jsvo.icon);

            // Only this type gets a red point, keyed by id, e.g. id 3 gives
            // "HellTelvarelShiList3".
            CreateRedPoint("HellTelvarelShiList" + id);

        }
        else if (vo.type == 2)
        {
            HellDaLuoVO dlvo = vo as HellDaLuoVO;
            this.id = dlvo.id;
            // Index is id - 1001, so ids 1001–1013 cover the 13 names.
            sprTitle.text = strname1[dlvo.id - 1001];
            labSummary.text = dlvo.summary;
            type = dlvo.type;
            //设置图片
            sprIcon.Url = UrlManager.ModuleAtlasPath("equippart", dlvo.icon);

        }
        else if (vo.type == 3)
        {
            HellYuLingVO ylvo = vo as HellYuLingVO;
            this.id = ylvo.id;
            // Index is id - 2001, so ids 2001–2008 cover the 8 names.
            sprTitle.text = strname2[ylvo.id - 2001];
            labSummary.text = ylvo.summary;
            type = ylvo.type;
            //设置图片
            sprIcon.Url = UrlManager.ModuleAtlasPath("equippart", ylvo.icon);

        }
        
        // For a type with no branch, this.id keeps the value from the previous data.
        HellState state = HellUtil.GetState(this.id);
        SetState(state);

        // The row named as just finished keeps its state label hidden until PlayFontEffect shows
        // it again at the end of the finish animation.
        if (HellManager.GetInstance().finishTelvarelShiID == this.id && HellManager.GetInstance().isShowFinish)
        {
            sprState.gameObject.SetActive(false);
        }
        else if (HellManager.GetInstance().finishDaLuoID == this.id && HellManager.GetInstance().isShowFinish)
        {
            sprState.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Each state sets the board sprite, the title and summary colours and the state-label frame
    /// (ACCEPT 9, PROCESSING 8, FINISH 7); any other value leaves the row as it was.
    /// </summary>
    public void SetState(HellState state)
    {
        switch (state)
        {
            case HellState.ACCEPT:
                bgCell.spriteName = "board3_1";
                bgCell.transform.localPosition = new Vector3(0, 0, 0);
                sprTitle.color = new Color32(0x82, 0x82, 0x82, 0xff);
                labSummary.color = new Color32(0x82, 0x82, 0x82, 0xff);

				sprState.changefinish(9);
                break;
            case HellState.PROCESSING:
                bgCell.spriteName = "board3_2";
                bgCell.transform.localPosition = new Vector3(0, 0, 0);
                sprTitle.color = new Color32(0x3c, 0x64, 0x6e, 0xff);
                labSummary.color = new Color32(0, 0x78, 0x19, 0xff);

				sprState.changefinish(8);
                break;
            case HellState.FINISH:
                bgCell.spriteName = "board4_3";
                bgCell.transform.localPosition = new Vector3(0, 0, 0);
                sprTitle.color = new Color32(0x82, 0x46, 0xa, 0xff);
                labSummary.color = new Color32(0x82, 0x46, 0xa, 0xff);

				sprState.changefinish(7);

                break;
        }
    }

    public void PlayFinishEffect()
    {
        PlayFly2CellEffect();
    }

    //开始播放格子特效
    private void PlayFly2CellEffect()
    {
        //disable
        if (fly2CellEffect != null)
        {
            // Removes an effect left by an earlier run so repeated calls don't stack effects.
            GameObject.Destroy(fly2CellEffect.gameObject);
            fly2CellEffect = null;
        }

        // Spawned at (-535, -130, -620); once loaded, it tweens for 0.5 s to (-175, 0, -200), and
        // the tween's end starts PlayHightLightEffect.
        fly2CellEffect = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_tongyong_tw", "effects/mainUI"), -535, -130, -620, (GameObject go) =>
        {
            EffectUtil.resetShader(fly2CellEffect.transform, false, true);
            TweenPosition tween = TweenPosition.Begin(fly2CellEffect.gameObject, 0.5f, new Vector3(-175f, 0f, -200f));
            tween.SetOnFinished(PlayHightLightEffect);

        }, true);
    }

    //开始播放最后格子亮起的特效
    private void PlayHightLightEffect()
    {
        //disable
        if (fly2CellEffect != null)
        {
            GameObject.Destroy(fly2CellEffect.gameObject);
            fly2CellEffect = null;
        }

        if (hightEffect != null)
        {
            GameObject.Destroy(hightEffect.gameObject);
            hightEffect = null;
        }

        hightEffect = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_feishengshuaguang", "effects/mainUI"), 0, 0, -200);
			
        // Invoke works by method name, so renaming PlayFontEffect would silently stop this step.
        Invoke("PlayFontEffect", 1.1f);

    }

    //播放最后的字体特效
    private void PlayFontEffect()
    {
        //disable
        if (hightEffect != null)
        {
            GameObject.Destroy(hightEffect.gameObject);
            hightEffect = null;
        }

        HellType type = HellUtil.GetType(id);

        //从一进来过完恢复，以免某些地方瞎取
        if (type == HellType.TELVAREL_SHI)
            HellManager.GetInstance().finishTelvarelShiID = 0;
        else if (type == HellType.DA_LUO)
            HellManager.GetInstance().finishDaLuoID = 0;


        sprState.gameObject.SetActive(true);

        // The label starts at 4× size and iTween scales it linearly to 1×, so it seems to land on
        // the row.
        float ratio = 4f;
        float finalRatio = 1f;
        sprState.transform.localScale = new Vector3(ratio, ratio, ratio);
        Hashtable ht = TweenUitl.GetScaleArgs(new Vector3(finalRatio, finalRatio, finalRatio), 0.01f, 0.07f, iTween.EaseType.linear);
        iTween.ScaleTo(sprState.gameObject, ht);

    }

    void CreateRedPoint(string name)
    {
        {
            // Reused rows get one red point: any earlier one is destroyed before the new one is
            // made.
            if (redPoint != null)
            {
                GameObject.Destroy(redPoint.gameObject);
                redPoint = null;
            }
            //red
            redPoint = UICreate.createRedPoint(gameObject, name, 278, 44);
        }
    }
}
