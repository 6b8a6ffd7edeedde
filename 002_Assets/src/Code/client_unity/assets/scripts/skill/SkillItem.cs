/*
 * Builds and drives one skill button. Start creates the icon sprite, an optional background, a box
 * collider and an NGUI press/click listener, then applies any preset skill ID and depth, and calls
 * onFinishInit last. SetSkillID switches between three states: an empty slot showing the lock
 * icon, a skill icon, and a cleared state for negative IDs. SetCDTime starts a cooldown, and
 * CDTimer recomputes it from a real-time deadline, filling a gray mask and a countdown number
 * until it expires and reports to SkillDataCenter. Gray, EnableBtn and the cooldown all share
 * canUse.
 */
using UnityEngine;
using msg;
using System;
using AssemblyCSharp;

public class SkillItem : NewBieButton
{
	public UIEventListener listener;
	public BoxCollider box;
	public GameObject collision;
	public int index = 0;
	/// <summary>
	/// Background takes the given depth and the icon takes depth + 1, so the icon draws above it.
	/// Before Start the icon does not exist yet, so only _depth is stored; Start reassigns depth to
	/// apply it.
	/// </summary>
	public int depth { 
		get {
				return _depth;
			} set {
				_depth = value;
				if (skill != null) {
						if (bg != null) {
								bg.depth = value;
						}
						skill.depth = value + 1;
				}
				
		}

	}
	private int _depth = 1;
	public int skillID = -1;
	public string skillBgName = "toolBG_Q_skill2";
	public int skillSize = 0;
	public int skillBgSize = 0;
	public bool isScale = false;
	private bool isGray = false;
	private bool isAttacking = false;
    public bool isLockHide = false;
    public bool isLockAlpha = false;
    public Vector3 BgPot = new Vector3(1, 1, 0);
	protected UIAtlasSimpleBg skill;
	protected UIAtlasSimpleBg bg;
	private UISprite sprFeng;
	private float cdTime;
	private float deadline;
	private UISprite grayMask;
    private bool _canUse;
    public bool canUse
    {
        get { return _canUse; }
        set { _canUse = value; }
    }
    public UIEventListener.VoidDelegate onClick = null;
    public UIEventListener.VoidDelegate onClickItem = null;
    public VoidCallback onFinishInit = null;

    /// <summary>
    /// Only acts when isLockAlpha is set: the background is hidden for an empty slot (skillID 0)
    /// and shown for any other ID.
    /// </summary>
    private void UpdateLockAlpha()
    {
        if (isLockAlpha)
        {
            if (skillID == 0)
            {
                if (bg)
                    bg.gameObject.SetActive(false);
            }
            else
            {
                if (bg)
                    bg.gameObject.SetActive(true);
                
            }
        }
    }

    private string GetLockUrl() { 
        // The lock icon file depends on isLockAlpha; it is also the icon used whenever the slot is
        // empty.
        string skillfileName = isLockAlpha ? "400000001" : "400000000";
        return UrlManager.ModuleAtlasPath("skill", skillfileName);
    }

	private void Start()
	{
        skill = UICreate.createUIAtlasSimpleBg(gameObject, GetLockUrl(), 0, 0, 1, 1);
        if (isLockHide) {
            // With isLockHide, an empty slot (skillID 0) hides the whole button.
            gameObject.SetActive(skillID != 0);
        }
		if (skillSize != 0) skill.setSize(skillSize, skillSize);

		if (!string.IsNullOrEmpty(skillBgName))
		{
			// The background is created with an empty URL and gets its atlas path on the next
			// lines. It is skipped entirely when skillBgName is empty, so bg can stay null.
			bg = UICreate.createUIAtlasSimpleBg(gameObject, "", (int)BgPot.x , (int)BgPot.y, 1, 1);
			bg.name = "bg";
			bg.Url = UrlManager.ModuleAtlasPath("skill", skillBgName);
			if (skillBgSize != 0) bg.setSize(skillBgSize, skillBgSize);
		}
		box = gameObject.AddComponent<BoxCollider>();
		// Index 0 gets a 120x93 hit area; every other index gets 87x87.
		if (index == 0)
			box.size = new Vector3(120, 93);
		else
			box.size = new Vector3(87, 87);
		listener = UIEventListener.Get(gameObject);
		listener.onPress = OnSkillPress;
		// The delegate currently held in onClickItem is copied into the listener here, so
		// assigning onClickItem after Start does not change click handling.
		listener.onClick = onClickItem;
		// A skillID preset before Start was only stored by SetSkillID, because the icon did not
		// exist then; it is applied now.
		if (skillID > 0) SetSkillID(skillID);
		depth = _depth;
        UpdateLockAlpha();
        // Runs after the collider, listener and sprites exist, so the callback can safely use box
        // and listener.
        if (onFinishInit != null) onFinishInit();
	}

	void OnSkillPress(GameObject go, bool state)
	{
		// onClick fires only on press-down, not on release.
		if (state && onClick != null) onClick(go);
        // With isScale, the pressed object grows to 1.1 while held and returns to 1 on release.
        if (isScale) go.transform.localScale = Vector3.one * (state ? 1.1f : 1f);
	}
    /**
     * 设置技能
     */ 
	public void SetSkillID(int skillID)
	{
		// Before Start the icon is null, so the call only records skillID for Start to apply.
		if (skill != null)
		{
            if (isLockHide)
            {
                gameObject.SetActive(skillID != 0);
            }
			if (skillID == 0)
			{
                // SetCDTime(0) hides the mask and sets canUse to true, so canUse is forced back to
                // false afterwards: an empty slot is never usable.
                skill.Url = GetLockUrl();
				SetCDTime(0);
				canUse = false;
				return;
			}
			gameObject.name = skillID.ToString();
			if (skillID > 0)
			{
                canUse = true;
				skill.gameObject.name = skillID.ToString();
				skill.Url = UrlManager.ModuleAtlasPath("skill", skillID.ToString());
				// A gray state stored while canUse was false is applied here.
				skill.color = isGray ? Color.gray : Color.white;
			}
			else
			{
				
				if (!canUse && grayMask != null)
				{
					// this.skillID still holds the previous ID at this point, so the cooldown
					// being cancelled is the old skill's. The new ID is only stored below.
					SkillDataCenter.SkillCool(this.skillID, false);
					FrameTimerManager.getInstance().remove(CDTimer);
					grayMask.gameObject.SetActive(false);
				}
				isGray = false;
				skill.color = Color.white;
				skill.Unload();
				skill.gameObject.name = index.ToString();
			}
		}
		this.skillID = skillID;
        UpdateLockAlpha();
	}
	/**
	 * 灰化
	 */ 
	public bool Gray
	{
		get
		{
			return isGray;
		}
		set
		{
			if (isGray == value) return;
			isGray = value;
			// While canUse is false the new gray state is only stored; SetSkillID applies it later
			// for a positive ID.
			if(canUse) skill.color = value ? Color.gray : Color.white;
		}
	}
	/**
	 * 是否正在攻击
	 */ 
	public bool IsAttacking
	{
		get
		{
			return isAttacking;
		}
		set
		{
			// Changes are ignored while the button is gray.
			if (isAttacking == value || isGray) return;
			isAttacking = value;
		}
	}

	/**
     * 设置CD时间
     */ 
	public void SetCDTime(float cdTime)
	{
		IsAttacking = false;
		canUse = false;
		this.cdTime = cdTime;
		// The deadline uses realtimeSinceStartup, so the countdown is not affected by
		// Time.timeScale.
		deadline = Time.realtimeSinceStartup + this.cdTime;

		if (this.cdTime <= 0)
		{
			ShowGrayMask(false);
			canUse = true;
		}
		else
		{
			FrameTimerManager.getInstance().add(1, 0, CDTimer);
			ShowGrayMask(true);
			// The integer cast truncates: a 3.7 s cooldown first shows 3.
			numTimer.setNum((int)this.cdTime, "");
		}
	}
	NumberImage numTimer;
    /// <summary>
    /// The mask and its number are created on the first request to show them; a hide request before
    /// that does nothing. Later calls reset the number and fill to 1, then toggle visibility.
    /// </summary>
    private void ShowGrayMask(bool isShow)
	{
		
		if (grayMask == null && isShow)
		{
			grayMask = UICreate.createUISprite(gameObject, "CDMask", 0, 0);
			grayMask.SetDimensions(65, 65);
			grayMask.type = UISprite.Type.Filled;
			// The mask sits 10 above the button depth and the number 11 above, under the seal
			// sprite that EnableBtn places at depth + 12.
			grayMask.depth = depth + 10;
			numTimer = UICreate.create<NumberImage>(grayMask.gameObject,0,0);
			numTimer.prefix = "SmallCD_";
			numTimer.numWidth = 13;
			numTimer.setNum(0, "");
			numTimer._depth = depth+11;
			numTimer.setLocation(-10, 0);
		}
		else if(grayMask != null)
		{
			numTimer.setNum(0, "");
			grayMask.fillAmount = 1;
			grayMask.gameObject.SetActive(isShow);
		} 
	}
	/**
	 * CD时间计算
	 */ 
	public void CDTimer()
	{
		// Example with cdTime 5 and 2.54 s elapsed: cd is 2.46, p is 0.492, and num rounds to 2.5.
		// "2.5" has 3 characters, so x = (3*13)/2 - 5.5 = 19 - 5.5 = 13.5, using integer division
		// before the subtraction.
		float cd = deadline - Time.realtimeSinceStartup;
		float p = cd / cdTime;
        decimal num = decimal.Round((decimal)(float)cd, 1);
		numTimer.setDecimalNum(num);
		grayMask.fillAmount = p;
		numTimer.setFloatLocation( ( num.ToString().Length * 13) / 2 - 5.5f , -2, 0);
		// The cooldown ends once the deadline has passed (p below zero). The button becomes
		// usable, SkillDataCenter is told, the timer is unregistered and the mask is hidden.
		if (p < 0 || cdTime <= 0)
		{
			canUse = true;
			SkillDataCenter.SkillCool(skillID, false);
			FrameTimerManager.getInstance().remove(CDTimer);
			grayMask.gameObject.SetActive(false);
		}
 	}

	/**
	 * 长按监听
	 */ 
	void onLongPress(bool isLongPress)
	{
		// A long press fires the click handler once at once, then registers OnHook with
		// FrameTimerManager to repeat it; releasing removes that registration.
		if (isLongPress)
		{
			OnHook();
			FrameTimerManager.getInstance().add(5, 0, OnHook);
		}
		else
			FrameTimerManager.getInstance().remove(OnHook);
	}
	/**
     * 长按技能调用监听
     */ 
    private void OnHook()
	{
		if (onClick != null) onClick(gameObject);
	}

	void OnDestroy()
	{
		// Unregistering stops the frame timer from calling CDTimer on a destroyed button.
		FrameTimerManager.getInstance().remove(CDTimer);
		if (skill != null)
		{
			skill.Clean();
			skill = null;
		}
		if (bg != null)
		{
			bg.Clean();
			bg = null;
		}
	}

	void OnTriggerEnter(Collider collisionInfo)
	{
		// collision keeps the last collider reported as entering or overlapping; any exit clears
		// it to null.
		collision = collisionInfo.gameObject;
	}

	void OnTriggerStay(Collider collisionInfo)
	{
		collision = collisionInfo.gameObject;
	}

	void OnTriggerExit(Collider collisionInfo)
	{
		collision = null;
	}

	/// <summary>
	/// Size reports come from the icon sprite, so they are only valid after Start has created it.
	/// </summary>
	public override int width
	{
		get { return skill.width; }
	}

	public override int height
	{
		get { return skill.height; }
	}

	public override GameObject owner
	{
		get { return gameObject; }
	}
    /**
     * 操作button
     */ 
    public void EnableBtn(bool enable)
    {
        canUse = enable;
        // The seal overlay is created only when disabling a slot that is not empty, and at most
        // once. Index 0 gets 121x121, other indexes get 82x82.
        if (skillID != 0 && !enable && sprFeng == null)
        {
            sprFeng = UICreate.createUISprite(gameObject, "feng", 0, 0);//屏蔽
            if (index == 0)
            	sprFeng.SetDimensions(121, 121);//屏蔽
            else
				sprFeng.SetDimensions(82, 82);//屏蔽
            sprFeng.depth = depth + 12;
        }
		// The overlay is shown while disabled and hidden while enabled.
		if (sprFeng != null) sprFeng.gameObject.SetActive(!enable);//屏蔽
    }
    /**
     * 设置是否显示
     */ 
    public void SetIconVisible(bool isShow) {
        // The icon exists only after Start, so this must not run earlier. The countdown number is
        // toggled only if a cooldown has created it.
        skill.gameObject.SetActive(isShow);
        if(numTimer != null)
            numTimer.gameObject.SetActive(isShow);
    }
}
