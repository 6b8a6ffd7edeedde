/*
 * One marker on the cumulative-award bar. InitUI stores the award, scroll view and atlas, and
 * builds the widgets only when the atlas is non-null. initdata reads the claim state by award
 * index. A type-0 award shows a glow effect at state 1 and a finished mark at state 2; any other
 * type shows the finished mark at any non-zero state. A press shows the award tip, and a click
 * claims a type-0 award at state 1.
 */
using UnityEngine;

public class SnowallAwardItem : BasePanel
{
    private UIAtlas uiAtlas;//这里要像这样传进来，否者需要类加载完成时加载图片
    private GameObject parent;
    private msg.ActivityYetiAllAccAward ActivityYetiAllAccAward;
    private UILabel namelabel;
    private UIScrollView Uisv;
    private UISprite TipBG;
    private FinishLabel state;
    private UIEffect effect;
    private msg.ActivityYetiAllAccAwardState mActivityYetiAllAccAwardState;
    public void InitUI(msg.ActivityYetiAllAccAward data, UIScrollView uisv,UIAtlas atlas)
    {
        this.ActivityYetiAllAccAward = data;
        this.uiAtlas = atlas;
        this.Uisv = uisv;
        if (uiAtlas != null)
            createUI();
    }

    private void createUI()
    {
        // The icon sprite depends on the award type, and UIDragScrollView lets dragging the icon
        // scroll the bar.
        UISprite icon = UICreate.createUISprite(this.gameObject, SnowManManager.GetInstance().Getallawardspritebytype(ActivityYetiAllAccAward.type), 0, 0, onButton, uiAtlas);
        icon.depth = 1;
        icon.gameObject.AddComponent<UIDragScrollView>().scrollView = Uisv;

        // Press and release go to checkTips on the same listener that handles onButton clicks.
        icon.GetComponent<UIEventListener>().onPress = checkTips;
        // The label shows the award's totalCount.
        namelabel = UICreate.createLabelType(this.gameObject, ActivityYetiAllAccAward.totalCount.ToString(), UIConstant.FontType2, 0, -40, 1, 1, 20);
        namelabel.name = "namelabel";
        namelabel.depth = 4;

        effect = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_mainicon2", "effects/mainUI"), 0, 0, 0, EffectFinish, true);


        if (this.ActivityYetiAllAccAward.type == 0)
        {
            state = UICreate.createfinishlabel(this.gameObject, 0, 0, 0);

        }
        else
        {
            // The finished label is shifted 14 px right for non-item award types.
            state = UICreate.createfinishlabel(this.gameObject, 14, 0, 0);
        }
        state.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        state.gameObject.SetActive(false);
        state.setDepth(3);
        initdata();
    }

    public void initdata()
    {
        // If the manager has no state for this index, the mark and the effect keep their current
        // visibility.
        mActivityYetiAllAccAwardState = SnowManManager.GetInstance().GetallstateByindex(this.ActivityYetiAllAccAward.index);
        if (mActivityYetiAllAccAwardState != null)
        {
            if (this.ActivityYetiAllAccAward.type == 0)
            {
                state.gameObject.SetActive(mActivityYetiAllAccAwardState.state == 2);
            }
            else
            {
                state.gameObject.SetActive(mActivityYetiAllAccAwardState.state != 0);
            }
            // The glow appears only on a claimable item award (type 0, state 1).
            effect.gameObject.SetActive((this.ActivityYetiAllAccAward.type == 0 && mActivityYetiAllAccAwardState.state == 1 ));
        }
    }

    private void EffectFinish(GameObject go)
    {
        EffectUtil.SetClip(go);
    }

    private void onButton(GameObject go)
    {
        if (mActivityYetiAllAccAwardState!=null)
        {
            // Sends the claim only in the same case that shows the glow; other clicks do nothing.
            if (this.ActivityYetiAllAccAward.type == 0 && mActivityYetiAllAccAwardState.state==1)
            AppFacade.getInstance().SendNotification("SgetYetiAllAccAward", this.ActivityYetiAllAccAward.index);
        }
    }
    private void checkTips(GameObject go,bool state)
    {
        if (state)
        {
            AppFacade.getInstance().SendNotification("SHOWALLAWARDTIP", this.ActivityYetiAllAccAward);
        }
        else
        {
            // A release hides the tip only for non-item types, because the type-0 tip has its own
            // close button.
            if(this.ActivityYetiAllAccAward.type!=0)
            AppFacade.getInstance().SendNotification("HIDEALLAWARDTIP");
        }
    }

    public void ToSetData(msg.ActivityYetiAllAccAward data)
    {
    }
}
