/*
 * A bag-cell image that draws a cooldown on top of its item: a gray fill mask from LockImage plus
 * a text label. showCool is driven by percent, remaining and total values, and percent 100 resets
 * both. It also moves a shared "equip pending" effect held by PackUtil between cells. showEffect
 * attaches that effect only to the cell allowed to show it, and destoryUnuseEffect removes it for
 * every cell.
 */
using UnityEngine; 
using AssemblyCSharp;

public class CoolDownImage : DragAbleImage
{


    //计时使用
    private UILabel coolTimeLabel;
    /// <summary>
    /// Set while a cooldown is drawn; reset clears it.
    /// </summary>
    private bool cooling = false;
    /// <summary>
    /// Static, so every showCool call on any instance advances one shared counter that drives the
    /// dot animation.
    /// </summary>
    private static int count = 0;

    private bool canShowEquip;

    public CoolDownImage()
    {

    }
    public bool isCooling
    {
        get
        {
            return cooling;
        }
    }

    protected override void createChildren()
    {
        base.createChildren();
    }

    private void intiLabel()
    {
        if (coolTimeLabel == null)
        {

            // The label is made once and on demand. setPackImageDepth then places it at base depth
            // + 4, above the mask at + 3.
            this.coolTimeLabel = UICreate.createLabel(gameObject, "label", x: 0, y: 0, w:100, h:30, fontSize:20);
            this.coolTimeLabel.text = "";
            this.coolTimeLabel.name = "coolTimeLabel";
			this.coolTimeLabel.pivot=UIWidget.Pivot.Center;
			this.coolTimeLabel.transform.localPosition= new Vector3(0,0,-4.9f);
			setPackImageDepth(baseDepth);
        }
    }

	public override void setPackImageDepth(int d)
	{
		base.setPackImageDepth(d);
		if( this.coolTimeLabel!=null)this.coolTimeLabel.depth = 4 + baseDepth;

	}

    public void showCool(int percent , int remainTime, int totalTime)
    {

        count++;
        //当100的时候
        if (percent == 100)
        {
            reset();
        }
        else
        {
            initMasktexture();
            if (masktexture != null)
            {
                masktexture.color = CoolDownEffect.grayMask;
                // The fill is the share of time left. With 3 remaining of 10 it is 0.3. The float
                // cast avoids integer division, which would give 0.
                this.masktexture.fillAmount = remainTime / (float)totalTime;
                cooling = true;

                destoryUnuseEffect();

                //冷却时长低于1s不用显示
                if (remainTime > 0)
					intiLabel();
                // When the cell has no Value, the label shows localized text, a newline and count
                // % 4 dots, so a count of 6 gives two dots. Otherwise it shows the remaining time.
                if (Value == null)
                {
                    string tempStr = "\n";
                    for (int i = 0; i < count % 4; i++)
                    {
                        tempStr += ".";
                    }
                    this.coolTimeLabel.spacingY = -8;
                    this.coolTimeLabel.text = LanUtil.getValue(110213) + tempStr;
                }
                else
                {
                    this.coolTimeLabel.text = remainTime.ToString();
                }

            }
        }
    }

    /// <summary>
    /// 更新状态
    /// </summary>
    /// <param name="isShowUnuseEffect">If set to <c>true</c> is show unuse effect.</param>

    public void showUnuseEffect(bool isShowUnuseEffect = false){
        // Passing true makes this cell the registered owner of the shared effect. Passing false
        // only hides the effect; it is not destroyed.
        canShowEquip = isShowUnuseEffect;
        if (isShowUnuseEffect)
        {
            PackUtil.getInstance().equipCoolDownImage = this;
        }
        else
        {
            if (PackUtil.getInstance().equipEffect != null) //装备待上背包特效
            {
                PackUtil.getInstance().equipEffect.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示待上装备特效
    /// </summary>
    public void showEffect() {
        // The global cooldown PACKCELLWAITCD limits how often the effect can be placed.
        if (!GlobalVar.coolManager.canUse(PackConfig.PACKCELLWAITCD)) {
            return;
        }
        // The effect is removed if this cell is cooling, is not allowed to show it, or is neither
        // a pack nor a warehouse cell.
        if (cooling || (!canShowEquip || (this.cellType != PackConfig.cellClickType.PACK && this.cellType != PackConfig.cellClickType.WAREHOUSE))) {
            destoryUnuseEffect();
        } else if (index != PackListUtil.getInstance().packCounts) {
            destoryUnuseEffect();
        } else {
            if (PackUtil.getInstance().equipEffect != null) //装备待上背包特效
            {
                PackUtil.getInstance().equipEffect.gameObject.SetActive(true);
                PackUtil.getInstance().equipEffect.transform.parent = this.transform;
                PackUtil.getInstance().equipEffect.transform.localScale = new Vector3(GlobalVar.winScale, GlobalVar.winScale, GlobalVar.winScale);
                PackUtil.getInstance().equipEffect.transform.localPosition = Vector3.zero;
            }
            intiLabel();
            // After 0.1 s, ShowCanOpen sets the label text, but only if this cell still has no
            // mask.
            Invoke("ShowCanOpen", 0.1f);
        }
    }

    private void loadEffectComplete(LoadParam param) {
        // Any existing shared effect is destroyed first, which also clears the owner registered in
        // PackUtil.
        destoryUnuseEffect();
        PackUtil.getInstance().equipEffect = Instantiate(param.assetbundle.Load("GUI_qianghua_gold")) as GameObject;
        PackUtil.getInstance().equipEffect.name = "effect";
        // The new effect starts hidden unless PackUtil.isEquipeffectShow is set.
        if (!PackUtil.getInstance().isEquipeffectShow) {
            PackUtil.getInstance().equipEffect.gameObject.SetActive(false);
        }
        PackUtil.getInstance().equipEffect.transform.parent = this.transform;
        PackUtil.getInstance().equipEffect.transform.localScale = new Vector3(GlobalVar.winScale, GlobalVar.winScale, GlobalVar.winScale);
        PackUtil.getInstance().equipEffect.transform.localPosition = Vector3.zero;
        EffectUtil.resetShader(PackUtil.getInstance().equipEffect.transform, false, true);
        LoadManager.getInstance().removeResource(param.url);

    }

    void ShowCanOpen()
    {
		if (coolTimeLabel != null && masktexture == null)this.coolTimeLabel.text = LanUtil.getValue(110214);
    }

    /// <summary>
    /// 销毁待上背包特效
    /// </summary>
    public void destoryUnuseEffect() {

        if (PackUtil.getInstance().equipEffect != null) //装备待上背包特效
        {
            // The effect is shared, so calling this on any cell removes it wherever it is
            // parented.
            GameObject.Destroy(PackUtil.getInstance().equipEffect);
            PackUtil.getInstance().equipEffect = null;
            PackUtil.getInstance().equipCoolDownImage = null;
        }
    }

    public void hideUnuseEffect() {
        if (PackUtil.getInstance().equipEffect != null) //装备待上背包特效
        {
            PackUtil.getInstance().equipEffect.gameObject.SetActive(false);
        }
    }

    void CoolPreEffect()
    {
    }

    void CoolOverEffect()
    {
    }

    public void reset()
    {
        // The mask fill is cleared only when a cooldown was active; the label text is always
        // cleared.
        if (cooling)
        {
            if (masktexture != null)
            {
                this.masktexture.fillAmount = 0;
            }
        }
        cooling = false;
        if (this.coolTimeLabel != null)
        {
            this.coolTimeLabel.text = "";
        }
    }

    protected override void Unload() {
        // Resetting on unload and on a new value stops a reused cell from showing the previous
        // item's cooldown.
        this.reset();
        base.Unload();
    }

	public override void Clean ()
	{
		base.Clean ();
		// Dropping the reference makes initMasktexture build a new mask the next time it is
		// needed.
		masktexture = null;
	}

	protected override void SetValue(IToolVO data)
	{
		base.SetValue(data);
		this.reset();
	}
}
