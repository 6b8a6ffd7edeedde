/*
 * Builds the system settings panel on one background board. It has music and sound-effect
 * checkboxes, each paired with an NGUI slider, three shielding checkboxes, and bottom buttons for
 * changing role, help and locking the screen. CreateChildren reads each control's starting state
 * from SettingVO. The click, change and drag-finished callbacks then write back to SettingVO, and
 * live slider changes also call SettingUtil.rSetting. OnStart positions the panel before building
 * its children, and dispose releases helper objects, including the static slider fields that are
 * shared by every instance.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SystemPanel : BasePanel
{

    /// <summary>
    /// Backing field for panelName, which starts as "SystemPanel"; the setter replaces it.
    /// </summary>
    private string _panelName = "SystemPanel";
    public override string panelName
    {
        get
        {
            return _panelName;
        }
        set
        {
            _panelName = value;
        }
    }

    /// <summary>
    /// Runs base.dispose first, then cleans and nulls each helper only if it exists. The static
    /// VolumeSlider fields are destroyed and nulled so that a later panel does not reach them. Each
    /// CheckList entry goes to Object.Destroy before the list is cleared, and a null list is
    /// skipped.
    /// </summary>
    public override void dispose()
    {
        base.dispose();
        if (soundShake != null)
        {
            soundShake.Clean();
            soundShake = null;
        }
        if (gameEffect != null)
        {
            gameEffect.Clean();
            gameEffect = null;
        }
        if (activitySetting != null)
        {
            activitySetting.Clean();
            activitySetting = null;
        }
        if (volumeS != null)
        {
            SystemPanel.volumeS.destroy();
            SystemPanel.volumeS = null;
        }
        if (sound_EffectSlider != null)
        {
            SystemPanel.sound_EffectSlider.destroy();
            SystemPanel.sound_EffectSlider = null;
        }
        if (this.CheckList != null)
        {
            int count = this.CheckList.Count;
            for (int i = 0; i < count; i++)
            {
                CheckBox obj = this.CheckList[i];
                UnityEngine.Object.Destroy(obj);
            }
            this.CheckList.Clear();
        }
        Bg = null;
        topBg = null;
        middleBg = null;
        bottomBg = null;
    }
    protected override void OnStart()
    {
        // Raises the panel 15 units before any child is created, so the children inherit the
        // offset.
        transform.localPosition = new Vector3(0, 15, 0);
        CreateChildren();
    }
    private void CreateChildren()
    {

        // Board at depth -2, pivoted top-left at (20, -25); every row below is placed on it, with
        // more negative y lower down.
        tittleSysBG_1 = UICreate.createUISprite(gameObject, "board2", 0, 0);
        tittleSysBG_1.depth = -2;
        tittleSysBG_1.SetDimensions(830, 429);
        tittleSysBG_1.pivot = UIWidget.Pivot.TopLeft;
        tittleSysBG_1.transform.localPosition = new Vector2(20, -25);

        UILabel MusicLabel = UICreate.createLabel(tittleSysBG_1.gameObject, LanUtil.getValue(107202), 56, -70, 100, 30, 24);
        MusicLabel.effectStyle = UILabel.Effect.None;

        UISprite dot = UICreate.createUISprite(MusicLabel.gameObject, "dian_biaoshi1", -16, 0);
        dot.SetDimensions(20, 20);

        // The checkbox starts from SettingVO.IsMusic, and clicks go to OpenMusic.
        isMusic = UICreate.createCheckBox(tittleSysBG_1.gameObject, LanUtil.getValue(107203), 190, -40);
        isMusic.setDepth(100);
        isMusic.Selected = SettingVO.IsMusic;
        isMusic.onClick = OpenMusic;

        // Each slider is three nested sprites: a 420x25 track, a 410x20 fill nudged 3.5 left, and
        // a 35x45 thumb, each one depth above its parent so the thumb draws on top.
        UISprite spriBg1 = UICreate.createUISprite(tittleSysBG_1.gameObject, "jinducao", 520, -40);
        spriBg1.width = 420;
        spriBg1.height = 25;
        spriBg1.depth = tittleSysBG_1.depth + 1;

        UISprite spriFg1 = UICreate.createUISprite(spriBg1.gameObject, "Set_jindutiao1", -3.5f, 0);
        spriFg1.width = 410;
        spriFg1.height = 20;
        spriFg1.depth = spriBg1.depth + 1;

        UISprite btnSpri = UICreate.createUISprite(spriFg1.gameObject, "Set_jindutiao2", 0, 0);
        btnSpri.width = 35;
        btnSpri.height = 45;
        btnSpri.depth = spriFg1.depth + 1;

        // The UISlider sits on the fill sprite, and the BoxCollider sized to that sprite is what
        // NGUI hit-tests for touches and drags.
        sliderMusic = spriFg1.gameObject.AddComponent<UISlider>();

        BoxCollider collider = spriFg1.gameObject.AddComponent<BoxCollider>();
        collider.size = new Vector2(spriFg1.width, spriFg1.height);
        collider.isTrigger = true;

        sliderMusic.foregroundWidget = spriFg1;
        sliderMusic.backgroundWidget = spriBg1;
        sliderMusic.thumb = btnSpri.transform;

        // Percentage label with an NGUI colour tag; the cast truncates, so a volume of 0.456 shows
        // as 45%.
        musicTxt = UICreate.createLabel(tittleSysBG_1.gameObject, "[3c646e]" + (int)(SettingVO.Volume * 100) + "%", 750, -40, 100, 30, 20);

        // onChange is wrapped in a one-element EventDelegate list and fires SliderMusic on each
        // change, while onDragFinished saves once a drag ends; both are assigned before
        // SetVolumedata sets the first value.
        sliderMusic.onChange = ChangeMusic();
        sliderMusic.onDragFinished = SaveMusicData;
        musicTxt.effectStyle = UILabel.Effect.None;
        // Sets the starting slider value: the stored Volume when IsMusic is on, otherwise 0.
        SetVolumedata("music");


        // The sound-effect row repeats the music row 60 units lower, at y -100.
        isSound_Effect = UICreate.createCheckBox(tittleSysBG_1.gameObject, LanUtil.getValue(107204), 190, -100);
        isSound_Effect.setDepth(100);
        isSound_Effect.Selected = SettingVO.IsSound_Effect;
        isSound_Effect.onClick = OpenSound;

        UISprite spriBg2 = UICreate.createUISprite(tittleSysBG_1.gameObject, "jinducao", 520, -100);
        spriBg2.width = 420;
        spriBg2.height = 25;
        spriBg2.depth = tittleSysBG_1.depth + 1;

        UISprite spriFg2 = UICreate.createUISprite(spriBg2.gameObject, "Set_jindutiao1", -3.5f, 0);
        spriFg2.width = 410;
        spriFg2.height = 20;
        // Uses spriBg1's depth, which equals spriBg2's because both are board depth + 1.
        spriFg2.depth = spriBg1.depth + 1;

        UISprite btnSpri2 = UICreate.createUISprite(spriFg2.gameObject, "Set_jindutiao2", 0, 0);
        btnSpri2.width = 35;
        btnSpri2.height = 45;
        btnSpri2.depth = spriFg2.depth + 1;

        sliderSound = spriFg2.gameObject.AddComponent<UISlider>();

        BoxCollider collider2 = spriFg2.gameObject.AddComponent<BoxCollider>();
        collider2.size = new Vector2(spriFg2.width, spriFg2.height);
        collider2.isTrigger = true;

        sliderSound.foregroundWidget = spriFg2;
        sliderSound.backgroundWidget = spriBg2;
        sliderSound.thumb = btnSpri2.transform;

        soundtxt = UICreate.createLabel(tittleSysBG_1.gameObject, "[3c646e]" + (int)(SettingVO.Effect_Volume * 100) + "%", 750, -100, 100, 30, 20);

        sliderSound.onChange = ChangeSound();
        sliderSound.onDragFinished = SaveSoundData;
        soundtxt.effectStyle = UILabel.Effect.None;
        SetVolumedata("sound");


        // Divider between the volume rows and the shielding section.
        UISprite spri3 = UICreate.createUISprite(tittleSysBG_1.gameObject, "Line", 420, -140);
        spri3.SetDimensions(840, 6);

        // Label placed at y -310, below the second divider at -268; no control is created beside
        // it in this method.
        UILabel attackL = UICreate.createLabel(tittleSysBG_1.gameObject, LanUtil.getValue(107432), 56, -310, 100, 30, 24);
        attackL.effectStyle = UILabel.Effect.None;
        attackL.spacingY = 1;
        UISprite dot1 = UICreate.createUISprite(attackL.gameObject, "dian_biaoshi1", -16, 0);
        dot1.SetDimensions(20, 20);

        UILabel shield = UICreate.createLabel(tittleSysBG_1.gameObject, LanUtil.getValue(107209), 56, -185, 100, 30, 24);
        shield.effectStyle = UILabel.Effect.None;
        UISprite dot2 = UICreate.createUISprite(shield.gameObject, "dian_biaoshi1", -16, 0);
        dot2.SetDimensions(20, 20);


        // Three shield checkboxes share row y -229. Each starts from GetShieldingOption for its
        // ShieldType, and its click handler writes the new state back.
        isShieldOtherPlayer = UICreate.createCheckBox(tittleSysBG_1.gameObject, LanUtil.getValue(107210), 244, -229);
        isShieldOtherPlayer.setDepth(100);
        isShieldOtherPlayer.Selected = SettingVO.GetShieldingOption(ShieldType.OhterPlayer);
        isShieldOtherPlayer.onClick = OtherPlayerClick;

        isShieldEnemy = UICreate.createCheckBox(tittleSysBG_1.gameObject, LanUtil.getValue(107211), 437, -229);
        isShieldEnemy.setDepth(100);
        isShieldEnemy.Selected = SettingVO.GetShieldingOption(ShieldType.Enemny);
        isShieldEnemy.onClick = EnemyClick;

        autoShieldOther = UICreate.createCheckBox(tittleSysBG_1.gameObject, LanUtil.getValue(107431), 627, -229);
        autoShieldOther.setDepth(100);
        autoShieldOther.Selected = SettingVO.GetShieldingOption(ShieldType.auto);
        autoShieldOther.onClick = ShieldOtherClick;

        UISprite edLine = UICreate.createUISprite(tittleSysBG_1.gameObject, "Line", 420, -268);
        edLine.SetDimensions(840, 6);

        // Change-role button at the bottom left; ChangeRole asks for confirmation before acting.
        Button btn = UICreate.createButton(gameObject, LanUtil.getValue(107212), 200, -492, 154, 56, 28);
        btn.onClick = ChangeRole;
        btn.setSize(154, 56);
        btn.styleName = "ButtonOrange";
        btn.setDepth(tittleSysBG_1.depth + 1);

        // On the yingyongbao platform the change-role button is hidden. A custom inlay button
        // calling ChangeAccount takes its place at nearly the same spot, with its own label offset
        // 56 to the left.
        if (SDKPlatform.CUR_PLATFORM == SDKPlatformType.yingyongbao)
        {
            btn.gameObject.SetActive(false);
            CustomInlayButton changeAccount = UICreate.createCustomInlayButton(gameObject, "ChangeNameBtn",
                     "btn3", "btn4", "",
                    200, -500, this.ChangeAccount, "MyUISettings", false);
            changeAccount.width = 152;
            changeAccount.height = 56;
            changeAccount.depth = tittleSysBG_1.depth + 1;
            UILabel lab = UICreate.createLabel(changeAccount.gameObject, LanUtil.getValue(107218), -56, 0, 100, 30, 28);
            lab.effectStyle = UILabel.Effect.None;
        }

        // Bottom row of buttons at y -492: help on the right at x 700, lock screen in the middle
        // at x 450.
        Button btnHelp = UICreate.createButton(gameObject, LanUtil.getValue(107437), 700, -492, 154, 56, 28);
        btnHelp.onClick = helpB;
        btnHelp.setSize(154, 56);
        btnHelp.styleName = "ButtonOrange";
        btnHelp.setDepth(tittleSysBG_1.depth + 1);

        Button btnLockScreen = UICreate.createButton(gameObject, LanUtil.getValue(107213), 450, -492, 154, 56, 28);
        btnLockScreen.onClick = LockScreen;
        btnLockScreen.setSize(154, 56);
        btnLockScreen.setDepth(tittleSysBG_1.depth + 1);
        btnLockScreen.styleName = "ButtonOrange";
    }
    private void helpB(GameObject go)
    {
        // Asks the SDK layer to open its user centre, passing an empty argument.
        SDKInterface.SendMessage("OpenUserCenter", "");
    }

    /// <summary>
    /// 自动屏蔽点击
    /// </summary>
    /// <param name="go">go</param>
    private void ShieldOtherClick(GameObject go)
    {
        // Stores only the auto-shield flag; unlike the enemy and other-player handlers, it does
        // not call updateShield.
        SettingVO.SetShieldingOption(ShieldType.auto, autoShieldOther.Selected);
    }

    /// <summary>
    /// 背景音乐点击
    /// </summary>
    /// <param name="go">go</param>
    private void OpenMusic(GameObject go)
    {
        // Selected is read after the click has toggled it. Turning music on jumps the slider to
        // full (1), and turning it off zeroes both the stored Volume and the slider.
        if (isMusic.Selected)
        {
            sliderMusic.value = 1f;
            SettingVO.IsMusic = true;
        }
        else
        {
            SettingVO.Volume = 0f;
            sliderMusic.value = 0;
            SettingVO.IsMusic = false;
        }
    }

    /// <summary>
    /// 音效点击
    /// </summary>
    /// <param name="go">go</param>
    private void OpenSound(GameObject go)
    {
        // Mirrors OpenMusic for sound effects, except that turning off sets only the slider to 0
        // and leaves the stored effect volume to the slider callbacks.
        if (isSound_Effect.Selected)
        {
            sliderSound.value = 1f;
            SettingVO.IsSound_Effect = true;
        }
        else
        {
            sliderSound.value = 0f;
            sliderSound.value = 0f;
            SettingVO.IsSound_Effect = false;
        }
    }

    /// <summary>
    /// 异地挂机点击
    /// </summary>
    /// <param name="go">go</param>
    private void OtherMachineClick(GameObject go)
    {
    }

    /// <summary>
    /// 开启特效点击
    /// </summary>
    /// <param name="go">go</param>
    private void EffectClick(GameObject go)
    {
    }

    /// <summary>
    /// 屏敌点击
    /// </summary>
    /// <param name="go">go</param>
    private void EnemyClick(GameObject go)
    {
        // Saves the enemy-shield choice, then has SettingControl apply the shielding state at
        // once.
        SettingVO.SetShieldingOption(ShieldType.Enemny, isShieldEnemy.Selected);
        SettingControl.getInstance().updateShield();
    }

    /// <summary>
    /// 屏他点击
    /// </summary>
    /// <param name="go">go</param>
    private void OtherPlayerClick(GameObject go)
    {
        // Same save-then-apply order as EnemyClick, for other players.
        SettingVO.SetShieldingOption(ShieldType.OhterPlayer, isShieldOtherPlayer.Selected);
        SettingControl.getInstance().updateShield();
    }

    /// <summary>
    /// 低品质点击
    /// </summary>
    /// <param name="go">go</param>
    private void LowClick(UnityEngine.GameObject go)
    {
        // Passes the chosen quality level to SettingUtil.setGameQuality; MiddleClick and HighClick
        // differ only in the level.
        SettingUtil.setGameQuality(SettingVO.QualityType.LOW);
    }

    /// <summary>
    /// 中品质点击
    /// </summary>
    /// <param name="go">go</param>
    private void MiddleClick(UnityEngine.GameObject go)
    {
        SettingUtil.setGameQuality(SettingVO.QualityType.MIDDLE);
    }

    /// <summary>
    /// 高品质点击
    /// </summary>
    /// <param name="go">go</param>
    private void HighClick(UnityEngine.GameObject go)
    {
        SettingUtil.setGameQuality(SettingVO.QualityType.HIGH);
    }

    /// <summary>
    /// Runs when a sound drag ends: it stores the value in Effect_Volume and syncs the checkbox, so
    /// any value above 0 ticks it and exactly 0 unticks it.
    /// </summary>
    private void SaveSoundData()
    {
        SettingVO.Effect_Volume = sliderSound.value;
        if (sliderSound.value > 0)
        {
            isSound_Effect.Selected = true;
        }
        else
        {
            isSound_Effect.Selected = false;
        }

    }
    /// <summary>
    /// Wraps SliderSound in a one-element list, the form UISlider.onChange takes.
    /// </summary>
    private List<EventDelegate> ChangeSound()
    {
        List<EventDelegate> list = new List<EventDelegate>();
        EventDelegate por = new EventDelegate(SliderSound);
        list.Add(por);
        return list;
    }
    /// <summary>
    /// Runs on each sound slider change. It refreshes the percentage label, writes effect_Volume,
    /// turns IsSound_Effect on only for values above 0, then calls SettingUtil.rSetting.
    /// </summary>
    private void SliderSound()
    {
        soundtxt.text = "[3c646e]" + (int)(sliderSound.value * 100) + "%";

        SettingVO.effect_Volume = sliderSound.value;
        SettingVO.IsSound_Effect = sliderSound.value > 0;

        SettingUtil.rSetting();
    }
    /// <summary>
    /// Music counterpart of SaveSoundData: it stores Volume, then ticks isMusic for any value above
    /// 0 and unticks it at 0.
    /// </summary>
    private void SaveMusicData()
    {
        SettingVO.Volume = sliderMusic.value;
        if (sliderMusic.value > 0)
        {
            isMusic.Selected = true;
        }
        else
        {
            isMusic.Selected = false;
        }
    }
    /// <summary>
    /// Wraps SliderMusic in the one-element list that sliderMusic.onChange receives.
    /// </summary>
    private List<EventDelegate> ChangeMusic()
    {
        List<EventDelegate> list = new List<EventDelegate>();
        EventDelegate por = new EventDelegate(SliderMusic);
        list.Add(por);
        return list;
    }
    /// <summary>
    /// Runs on each music slider change: label, then Volume, then IsMusic (true only above 0), then
    /// rSetting. For example, a value of 0.3 shows 30%, stores 0.3 and leaves music on.
    /// </summary>
    private void SliderMusic()
    {
        musicTxt.text = "[3c646e]" + (int)(sliderMusic.value * 100) + "%";

        SettingVO.Volume = sliderMusic.value;
        SettingVO.IsMusic = sliderMusic.value > 0;

        SettingUtil.rSetting();
    }

    /// <summary>
    /// Parameterless overload of OpenSound that returns SoundClick as a VoidDelegate; the empty
    /// parameter list keeps it apart from OpenSound(GameObject).
    /// </summary>
    private UIEventListener.VoidDelegate OpenSound()
    {
        return SoundClick;
    }




    /// <summary>
    /// Turning on re-enables the slider's collider and restores effect_Volume to the slider.
    /// Turning off disables the collider so the slider cannot be dragged, and saves the current
    /// value before zeroing it. For example, at 0.6 unticking stores 0.6 and sets the slider to 0,
    /// and the on branch reads effect_Volume back.
    /// </summary>
    private void SoundClick(GameObject go)
    {
        if (isSound_Effect.Selected)
        {
            sliderSound.GetComponent<BoxCollider>().enabled = true;
            sliderSound.value = SettingVO.effect_Volume;
            SettingVO.IsSound_Effect = true;
        }
        else
        {
            sliderSound.GetComponent<BoxCollider>().enabled = false;
            SettingVO.effect_Volume = sliderSound.value;
            sliderSound.value = 0;
            SettingVO.IsSound_Effect = false;
        }
    }

    /// <summary>
    /// Accepts "music" or "sound", and any other name changes nothing. A disabled channel shows 0
    /// whatever volume is stored.
    /// </summary>
    private void SetVolumedata(string name)
    {
        if (name == "music")
        {
            if (SettingVO.IsMusic)
            {
                sliderMusic.value = SettingVO.Volume;
            }
            else
            {
                sliderMusic.value = 0;
            }
        }
        else if (name == "sound")
        {
            if (SettingVO.IsSound_Effect)
            {
                sliderSound.value = SettingVO.effect_Volume;
            }
            else
            {
                sliderSound.value = 0;
            }
        }

    }
    private void MaintainMsg(GameObject go)
    {
        // Shows the notice panel three depth steps above this panel so it draws on top.
        NoticePanel.m_depth = depth + 3;
        NoticePanel.Show();
    }
    private void LockScreen(GameObject go)
    {
        // Sends a menuOpen notification for SettingWindow before the mask is built.
        AppFacade.getInstance().SendNotification("menuOpen",
            new ModuleParam("SettingWindow", -1, 2, null, null));
        // Builds a full-screen mask under the main UI. The UIPanel depth is 20000, with a render
        // queue starting at 5000 so it draws above the other panels, and a 5000x5000 collider
        // catches touches across the screen. LockScene is then attached to the same object.
        GameObject mask = UICreate.createGameObject(DataUtils.getMainUIGo, 0, 0, 0);
        UIPanel UIPanel = (mask.AddComponent<UIPanel>());

        UIPanel.depth = 200*100;
        UIPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        UIPanel.startingRenderQueue = 5000;
        mask.AddComponent<BoxCollider>().size = new Vector2(5000, 5000);
        mask.AddComponent<LockScene>();
    }

    private void ChangeAccount(GameObject go)
    {
        // Confirm dialog for switching account; confirming calls LoginBack, which only prints a
        // message.
        MyAlert.getInstance().showWindow(LanUtil.getValue(107216), new MyAlert.ConfirmCallback(LoginBack),
                    LanUtil.getValue(103007), null, 0, false, 20, 400, 250,
                    110,true);
    }
    private void LoginBack()
    {
        print("回到登录界面...");
    }
    private void ChangeRole(GameObject go)
    {
        // Confirm dialog for changing role; confirming runs SelectedRoleBack.
        MyAlert.getInstance().showWindow(LanUtil.getValue(107217), new MyAlert.ConfirmCallback(SelectedRoleBack),
                     LanUtil.getValue(103007), null, 0, false, 20, 400, 250,
                    110,true);
    }
    private void SelectedRoleBack()
    {
        // Sets the role-change flag and suppresses the notice, both before returning to the role
        // list and logging out of the SDK.
        RoleUtil.isChargeRole = true;
        RoleUtil.isShowNotice = false;

        ReLoginManager.backRoleList();
        SDKInterface.onLogout();
    }
    private void CloseGame(GameObject go)
    {
    }


    #region 自动绑定窗体的

    /// <summary>
    /// Static, so these fields are shared by every SystemPanel; each CreateChildren call overwrites
    /// isMusic and isSound_Effect with its own checkboxes.
    /// </summary>
    private static CheckBox isMusic;
    private static CheckBox isSound_Effect;
    private CheckBox isShowAttack;
    private static VolumeSlider volumeS;
    private static VolumeSlider sound_EffectSlider;

    private object data;
    private List<CheckBox> CheckList;
    private UIAtlasSimpleBg soundShake;
    private UISprite topBg;
    private UIAtlasSimpleBg gameEffect;
    private UISprite middleBg;
    private UIAtlasSimpleBg activitySetting;
    private UISprite bottomBg;
    private CheckBox openNotice;
    private UISprite Bg;

    private CheckDots high;
    private CheckDots middle;
    private CheckDots low;
    private CheckBox isShieldOtherPlayer;
    private CheckBox isShieldEnemy;
    private CheckBox autoShieldOther;
    private UILabel musicTxt;
    private UILabel soundtxt;
    private UISprite tittleSysBG_1;
    #endregion
    /// <summary>
    /// Instance fields set in CreateChildren; every handler and callback that reads a slider value
    /// depends on them.
    /// </summary>
    private UISlider sliderMusic;//音乐滑杆
    private UISlider sliderSound;//音效滑杆





}
