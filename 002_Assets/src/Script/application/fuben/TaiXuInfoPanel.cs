/*
 * Shows the status panel for a wave-defence fuben: the scene name, the current wave, a countdown,
 * the protected NPC's health, and three clickable formation icons. Server messages can arrive
 * before the atlas loads. strHp and puppetList hold those values until initUI builds the widgets,
 * and then they are applied. onFresh runs the countdown through TimeManager. stopTimer hands over
 * to checkAtlas, which polls whether the atlas texture is still present and hides the panel by
 * scaling it down while it is missing.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;
using Proto;

public class TaiXuInfoPanel : MonoBehaviour
{
    /// <summary>
    /// The number of formation icons. UpdatePuppet, checkAtlas and ResetColor use the literal 3,
    /// which must stay equal to this.
    /// </summary>
    private const int ICON_NUM = 3;

    private string strHp = LanUtil.getValue("102368");

	public static TaiXuInfoPanel instance;

    private UILabel lblName;
    private UILabel lblBo;
    private UILabel lblLeftTime;
    private UILabel lblFlag;
    private UISprite bg;
    private UISprite taskbg;
    private UISprite bg1;
    private UISprite tipText;

    private int maxHp;

    private int wave;

    private UISprite[] iconList;

    private GameObject guideEffect;

    private UIAtlas atlas;
    

    private UISprite titleBg;

    private List<int> puppetList;

    /// <summary>
    /// Sets the static instance when the component is created, and OnDestroy clears it.
    /// </summary>
    public TaiXuInfoPanel()
    {
        instance = this;
    }

    private void Start()
    {
        Invoke("Delay", 0.5f);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace("?", ""), initUI, null, null);
    }

    private void Delay()
    {

    }

    private void initBg()
    {
        bg = UICreate.createUISprite(gameObject, "fuben_titile_bg", -6, 48, null, atlas);
        bg.SetDimensions(200f, 276f, 1f);
        titleBg = UICreate.createUISprite(gameObject, "titleBg5", -1, 158, null, null);
        titleBg.SetDimensions(216f, 31f, 1f);
        titleBg.type = UISprite.Type.Sliced;
        bg.depth = -1;

        // Each icon's name is set to its index, so onClick can recover the slot with int.Parse.
        // Icons start grey (144/255 per channel) and cannot be clicked until UpdatePuppet enables
        // them.
        iconList = new UISprite[ICON_NUM];

        for (int i = 0; i < ICON_NUM; i++)
        {
            iconList[i] = UICreate.createUISprite(gameObject, "fazhen_icon" + (i + 1), -65 + (i) * 65, -51, onClick, atlas);
            iconList[i].depth = 1;
            iconList[i].color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
            iconList[i].name = i.ToString();
            iconList[i].gameObject.collider.enabled = false;
        }

        // Applies a puppet state that setData or updateMp delivered before the icons existed.
        if (puppetList != null)
        {
            UpdatePuppet(puppetList, 0);
        }
    }

    private void initUI(LoadParam param)
    {
        atlas = param.uiatlas;

        initBg();

        int sceneId = PlayerData.getInstance().data.sceneId;
        // These two scene IDs have 6 waves. All other scenes keep the default of 20.
        if (sceneId == 20531 || sceneId == 20131)
            totalWave = 6;

        lblName = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lblName.pivot = UIWidget.Pivot.Center;
        lblName.transform.localPosition = new Vector3(0, 158, 0);
        lblName.text = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("scene"), PlayerData.getInstance().data.sceneId + ".name");
        lblBo = UICreate.createLabel(gameObject, LanUtil.getValue("102367") + wave + "/" + totalWave, -81, 72, 100, 30, 20);
        lblBo.color = new Color(49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);
        lblLeftTime = UICreate.createLabel(gameObject, LanUtil.getValue("102303"), -81, 47, 100, 30, 20);
        lblLeftTime.color = new Color(49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);
        // strHp holds the text from the last health update received before this label existed, or
        // the localised default if there was none.
        lblFlag = UICreate.createLabel(gameObject, strHp, -81, 22, 100, 30, 20);
        lblFlag.color = new Color(49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);
    }

    private int totalWave = 20;
    private int total = 1;
    /// <summary>
    /// Stores the countdown values, the wave and the maximum health. If the labels do not exist
    /// yet, the health text goes into strHp for initUI to use. The countdown starts only when
    /// seconds remain.
    /// </summary>
    public void setData(Proto50400903 data)
    {
        leftCount = data.left_sec;
        total = data.total_sec;

        string str = "";
        int pLen = data.monster_rec.Count;
        for (int j = 0; j < pLen; j++)
        {
            ProtoMonster monster = data.monster_rec[j];
            str = LanUtil.getValue("102369") + monster.left_amount;
        }
        
        maxHp = data.protect_npc_maxblood;
        wave = data.current_wave;


        if (lblBo != null)
        {
            lblBo.text = LanUtil.getValue("102370") + data.current_wave + "/" + totalWave;
            lblFlag.text = string.Format(LanUtil.getValue("102371"), data.protect_npc_blood, maxHp);
        }
        else
        {
            strHp = string.Format(LanUtil.getValue("102371"), data.protect_npc_blood, maxHp);
        }

        if (leftCount > 0)
            TimeManager.add(onFresh);
        
        UpdatePuppet(data.puppet_list, data.is_first_script);
    }

    /// <summary>
    /// Consumes a ready formation: the selected overlay is removed, the icon is greyed and
    /// disabled, and the 1-based slot number (index + 1) is sent through the facade.
    /// </summary>
    private void onClick(GameObject g)
    {
        AudioUtil.playClickBtnSound();

        int index = int.Parse(g.name);
        Destroy(iconList[index].transform.GetChild(0).gameObject);
        iconList[index].color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
        iconList[index].gameObject.collider.enabled = false;

        AppFacade.getInstance().SendNotification("sFubenZhenFa", index+1);
        DestroyGuideEffect();
    }

    public void DestroyGuideEffect()
    {
        if (guideEffect != null)
        {
            Destroy(guideEffect);
            guideEffect = null;
        }
    }

    /// <summary>
    /// Before initUI runs, the state is only stored. For each slot whose value is 1 and which has
    /// no overlay yet, it adds the selected overlay and makes the icon white and clickable. The
    /// childCount check keeps repeated updates from stacking overlays. puppet_list must have at
    /// least three entries.
    /// </summary>
    private void UpdatePuppet(List<int> puppet_list, int isFirst)
    {
        if (iconList == null)
        {
            puppetList = puppet_list;
            return;
        }

        for (int i = 0; i < 3; i++)
        {
            if (puppet_list[i] == 1 && iconList[i].transform.childCount == 0)
            {
                UISprite sprite = UICreate.createUISprite(iconList[i].gameObject, "fazhen_icon_selected", 1, 0, null, atlas);
                sprite.SetDimensions(51, 51);
                iconList[i].gameObject.collider.enabled = true;
                iconList[i].color = Color.white;

                if (tipText == null)
                {
                    // The tip sprite is created once, hidden, and removed by DelTipText after a
                    // 3-frame timer. While it exists it also stops further timers from being
                    // scheduled.
                    tipText = UICreate.createUISprite(gameObject, "tipText", 390, -225, null, atlas);
                    tipText.enabled = false;
                    FrameTimerManager.getTimer("default").add(3, 1, DelTipText, null);
                }

                // The guide effect is requested only for the first slot, and only when the server
                // marks the update as the first script.
                if (i == 0 && isFirst == 1)
                {
                    LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_lingJian", "effects"), LoadSuccessEffectComplete, null, null);
                }
            }
        }

        puppetList = null;
    }

    private void LoadSuccessEffectComplete(LoadParam param)
    {
        // A second completion is ignored while a guide effect already exists, so at most one is
        // shown.
        if (guideEffect != null)
            return;

        // 创建特效
        guideEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_zhuGong", typeof (GameObject))) as GameObject;
        guideEffect.transform.parent = transform;
        guideEffect.transform.localScale = Vector3.one;
        guideEffect.transform.localPosition = new Vector3(180, -70, 0);
        guideEffect.transform.localEulerAngles = Vector3.zero ;
        guideEffect.transform.GetChild(0).renderer.material.renderQueue = 3150;
    }

    private void DelTipText()
    {
        if (tipText != null)
        {
            Destroy(tipText.gameObject);
            tipText = null;
        }
    }

    public void updateBo(Proto80400904 data)
    {
        wave = data.current_wave;

        // This uses the server's total_wave, while setData shows the local totalWave.
        if (lblBo != null) lblBo.text = LanUtil.getValue("102370") + data.current_wave + "/" + data.total_wave;
    }

    public void updateBlood(Proto80400909 data)
    {
        if (lblFlag != null) lblFlag.text = string.Format(LanUtil.getValue("102371"), data.blood, maxHp);
        else strHp = string.Format(LanUtil.getValue("102371"), data.blood, maxHp);
    }

    /// <summary>
    /// Stops the countdown and polls checkAtlas every 0.5 s after a 1 s delay.
    /// </summary>
    public void stopTimer()
    {
        TimeManager.remove(onFresh);

        InvokeRepeating("checkAtlas", 1, 0.5f);
    }

    public void updateMp(Proto80400910 data)
    {
        UpdatePuppet(data.puppet_list, data.is_novice_script);
    }

    public void startTimer()
    {
        if (leftCount > 0)
            TimeManager.add(onFresh);
    }

    /// <summary>
    /// When the atlas texture is gone and FubenStarPanel has an atlas, it borrows that atlas,
    /// restores the scale and stops every pending Invoke. While nothing can be borrowed, the panel
    /// is shrunk to 0.01 scale and the guide effect is removed. Otherwise the scale is normal.
    /// </summary>
    private void checkAtlas()
    {
        if (FubenStarPanel.instance != null && FubenStarPanel.instance.atlas != null && bg != null && (bg.atlas == null || bg.atlas.texture == null))
        {
            transform.localScale = Vector3.one;
            bg.atlas = FubenStarPanel.instance.atlas;
            for (int i = 0; i < 3 && bg.atlas != null; i++)
            {
                iconList[i].atlas = FubenStarPanel.instance.atlas;
                iconList[i].color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
            }
            CancelInvoke();
        }
        else if (bg == null || bg.atlas == null || bg.atlas.texture == null)
        {
            transform.localScale = Vector3.one * 0.01f;

            DestroyGuideEffect();
        }
        else
        {
            transform.localScale = Vector3.one;
        }
    }

    public void ResetColor()
    {
        for (int i = 0; i < 3; i++)
        {
            iconList[i].color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
        }
    }

    private int leftCount;
    private void onFresh()
    {
        // Skips the whole tick, including the decrement, while FubenCountDownPanel2 is shown.
        if (FubenCountDownPanel2.instance != null || bg == null) return;

        if (bg.atlas == null || bg.atlas.texture == null || iconList[0] == null )
        {
            
            if (FubenStarPanel.instance.atlas != null)
            {
                
                bg.atlas = FubenStarPanel.instance.atlas;
                transform.localScale = Vector3.one;

                for (int i = 0; i < 3 && bg.atlas != null; i++)
                {

                    iconList[i].atlas = atlas;
                    iconList[i].depth = 1;
                    iconList[i].color = new Color(0.5647059f, 0.5647059f, 0.5647059f);
                    iconList[i].name = i.ToString();
                    iconList[i].gameObject.collider.enabled = false;


                }
            }
        }

        // Formats the remaining count as minutes:seconds and pads single-digit seconds: 125 gives
        // 2:05 and 130 gives 2:10. The timer removes itself at zero.
        leftCount--;
        if (lblLeftTime == null) return;
        if (leftCount % 60 >= 10)
            lblLeftTime.text = LanUtil.getValue("102303") + string.Format("{0}:{1}", leftCount / 60, leftCount % 60);
        else
            lblLeftTime.text = LanUtil.getValue("102303") + string.Format("{0}:{1}", leftCount / 60, "0" + leftCount % 60);

        if (leftCount <= 0)
            TimeManager.remove(onFresh);

        // Passes the fraction left to the star panel. For example, leftCount 30 of total 60 gives
        // 0.5.
        if (FubenStarPanel.instance != null) FubenStarPanel.instance.setValue(leftCount / (float)total);
    }

    /// <summary>
    /// Clears the static instance, stops the countdown, frees the atlas texture and releases the
    /// two bundles this panel loaded.
    /// </summary>
    private void OnDestroy()
    {
        instance = null;
        TimeManager.remove(onFresh);

        if(atlas != null)
        {
            Resources.UnloadAsset(atlas.texture);

            Destroy(atlas.texture);
        }
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas", "uiatlas"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_lingJian", "effects"));
    }
}
