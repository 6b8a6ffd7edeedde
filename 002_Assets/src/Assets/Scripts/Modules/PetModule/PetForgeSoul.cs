/*
 * Runs the pet soul-refining tab: three soul slots, a material and copper cost line, and an
 * auto-buy checkbox that reveals a gold cost. init clears slot effects, builds the UI once, and
 * asks for the selected pet's soul data through the sGetPetSoul notification. setSoulData then
 * fills the slots after a wait, and setPanelMoney and forgeSoulReturn apply server replies. The
 * auto-buy choice lives in MountAndPetDataCenter.petSoulAutoBuy and the playing-effect flag in
 * petUtils, outside this class. dispose tears down the slots, backgrounds and effect resources.
 */
using System.Collections;
using System.Collections.Generic;

using AssemblyCSharp;
using Proto;

using UnityEngine;

public class PetForgeSoul : MonoBehaviour, ITabbed
{
    private PetSoulItem tianSoul;
    private PetSoulItem diSoul;
    private PetSoulItem mingSoul;
    private GameObject content;
    private PetSoulVO thisPetSoulVO;
    private UILabel desLab;
    private MoneyLabel copperLab;

    /// <summary>
    /// Soul config read in createUI; cost values come from entry paths such as 1.needMoney.0.
    /// </summary>
    private Dictionary<string, object> soulData;


    /// <summary>
    /// Material id kept as text. It stays "0" until createUI reads the config, and delaySetData
    /// parses it with int.Parse, so it must hold an integer by then.
    /// </summary>
    public string needID = "0";
    public int needCount = 0;
    private MoneyLabel moneylab;
    public CheckBox buySomething;
    private UILabel moneyCost;
    /// <summary>
    /// Set only at the end of createUI, so getInstance returns null until a first init has run.
    /// </summary>
    private static PetForgeSoul instance;
    private PetMaterialPanel clickDescPanel;
    private UIAtlasSimpleBg bg01;
    private UIAtlasSimpleBg bg02;
    private UIAtlasSimpleBg bg03;
    private bool isWaiting = false;
    /// <summary>
    /// Guards createUI so that init builds the controls only once.
    /// </summary>
    private bool isCreate = false;

    /// <summary>
    /// Latest server reply carrying the gold price. Until setPanelMoney supplies one, it is null
    /// and the gold label is left unchanged.
    /// </summary>
    public Proto51400152 needMoney;
    private void Start()
    {
        name = "PetForgeSoul";
        transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Builds three slots in one row at x 113, 345 and 575, each with its own colour effect and
    /// button text. It then adds the cost line, the hidden checkbox and gold labels, the material
    /// panel and three pool backgrounds.
    /// </summary>
    private void createUI()
    {
        soulData = MountEvolutionConfig.getSoulConfig();
        content = UICreate.createGameObject(gameObject, 0f, 0f, 0f);
        content.AddComponent<UIPanel>();
        // Content gets its own panel one depth above the pet window's, so the slots and labels
        // draw above the pool backgrounds, which sit on the root object outside this panel.
        content.GetComponent<UIPanel>().depth = CutePetWindow.depth + 1;
        content.transform.localPosition = new Vector3(0f, 10.6f, 0f);
        content.name = "soulDataUI";
        GameObject sonObj = new GameObject();
        tianSoul = sonObj.AddComponent<PetSoulItem>();
        tianSoul.loadSoulPoolEffect("GUI_chongWu_rongHe_blue", "blue");
        sonObj.transform.parent = content.transform;
        tianSoul.setBtnLabel(LanUtil.getValue("105402"));
        sonObj.transform.localPosition = new Vector3(113f, -195f, -1f);
        sonObj.name = "tianSoul";
        sonObj.transform.localScale = new Vector3(1f, 1f, 1f);

        GameObject sonObj1 = new GameObject();
        diSoul = sonObj1.AddComponent<PetSoulItem>();
        diSoul.loadSoulPoolEffect("GUI_chongWu_rongHe_purple", "purple");
        sonObj1.transform.parent = content.transform;
        diSoul.setBtnLabel(LanUtil.getValue("105403"));
        sonObj1.transform.localPosition = new Vector3(345f, -195f, -1f);
        sonObj1.name = "diSoul";
        sonObj1.transform.localScale = new Vector3(1f, 1f, 1f);

        GameObject sonObj2 = new GameObject();
        mingSoul = sonObj2.AddComponent<PetSoulItem>();
        mingSoul.loadSoulPoolEffect("GUI_chongWu_rongHe_red", "red");
        sonObj2.transform.parent = content.transform;
        mingSoul.setBtnLabel(LanUtil.getValue("105404"));
        sonObj2.transform.localPosition = new Vector3(575f, -195f, -1f);
        sonObj2.name = "mingSoul";
        sonObj2.transform.localScale = new Vector3(1f, 1f, 1f);

        desLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        desLab.alignment = NGUIText.Alignment.Left;
        desLab.transform.localPosition = new Vector3(50f, -390f, 0f);
        desLab.effectStyle = UILabel.Effect.None;
        copperLab = UICreate.createMoneyLabel(content, 1, 275f, -390f,-0.01f);
        copperLab.setLabelEffct(UILabel.Effect.None);

        moneylab = UICreate.createMoneyLabel(content, 3, 380, -420,-0.01f);
        moneylab.setLabelEffct(UILabel.Effect.None);
        moneyCost = UICreate.createBlackLabel(content, LanUtil.getValue("105405"), 0, 0, 100, 30, 20);
        moneyCost.transform.localPosition = new Vector3(320f, -420f, 0f);
        moneyCost.gameObject.SetActive(false);
        moneylab.gameObject.SetActive(false);

        buySomething = UICreate.createCheckBox(content, "checkbox", 0, 0);
        buySomething.setLabelEffect(UILabel.Effect.None);
        buySomething.name = "autoUseBox";
        buySomething.setLocation(25, -420, 0);
        buySomething.setText("[1A251B]" + LanUtil.getValue("105407") + "[-]");
        buySomething.gameObject.SetActive(false);
        buySomething.onStateChange = onBoxChange;

        needID = JsonUtil.getString(soulData, "1.needDanMedicineID.0");
        needCount = JsonUtil.getInt(soulData, "1.needDanMedicine.0");
        desLab.text = "[1A251B]" + LanUtil.getValue("105406") + "[-]" + ToolUtil.makeMaterialString5(needID, needCount, desLab, 2, true);
        copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(soulData, "1.needMoney.0"), 1, true));
        float desLabX = desLab.transform.localPosition.x;
        float desLabWidth = desLab.width;
        // The copper amount follows the material text: with desLab at x 50 and 200 wide, copperLab
        // goes to x 280. The same placement is repeated in moneyChange and forgeSoulReturn,
        // because the width changes whenever the material string is rebuilt.
        float copperPaneX = desLabX + desLabWidth + 30;
        copperLab.transform.localPosition = new Vector3(copperPaneX, -390f, 0f);
        setNeedMoneyLabel();

        clickDescPanel = content.AddComponent<PetMaterialPanel>();
        clickDescPanel.setType(2);
        clickDescPanel.setVPositon(new Vector3(556, -405, 0));

        bg01 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet", "pool_bg"), 115, -184, 220, 352);
        bg02 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet", "pool_bg"), 347, -184, 220, 352);
        bg03 = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("pet", "pool_bg"), 577, -184, 220, 352);

        isCreate = true;

        instance = this;
    }

    public void setSoulData(PetSoulVO vo)
    {
        thisPetSoulVO = vo;
        StartCoroutine(delaySetData());
    }

    /// <summary>
    /// Waits 0.2 seconds, then polls every 0.1 seconds until all three slots exist, since the data
    /// can arrive before the UI is built. It then requests the cost through petUtils, refreshes the
    /// labels, and passes the sky, earth and life values to the slots as types 1, 2 and 3.
    /// </summary>
    public IEnumerator delaySetData()
    {
        yield return new WaitForSeconds(0.2f);
        while (tianSoul == null || diSoul == null || mingSoul == null)
        {
            yield return new WaitForSeconds(0.1f);
        }
        petUtils.requestMoney(int.Parse(needID), needCount, JsonUtil.getInt(soulData, "1.needMoney.0"));
        moneyChange();
        this.tianSoul.setSoul(this.thisPetSoulVO.sky_soul, this.thisPetSoulVO.sky_value, 1);
        this.diSoul.setSoul(this.thisPetSoulVO.earth_soul, this.thisPetSoulVO.earth_value, 2);
        this.mingSoul.setSoul(this.thisPetSoulVO.life_soul, this.thisPetSoulVO.life_value, 3);
    }

    /// <summary>
    /// Shows the checkbox and restores it from the stored auto-buy choice, rebuilds the material
    /// and copper text, and shows the gold cost only while the box is ticked.
    /// </summary>
    public void moneyChange()
    {
        buySomething.gameObject.SetActive(true);
        buySomething.Selected = MountAndPetDataCenter.petSoulAutoBuy;
        desLab.text = "[1A251B]" + LanUtil.getValue("105406") + "[-]" + ToolUtil.makeMaterialString5(needID, needCount, desLab, 2, true);
        copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(soulData, "1.needMoney.0"), 1, true));
        float desLabX = desLab.transform.localPosition.x;
        float desLabWidth = desLab.width;
        float copperPaneX = desLabX + desLabWidth + 30;
        copperLab.transform.localPosition = new Vector3(copperPaneX, -390f, 0f);
        setNeedMoneyLabel();
        moneyCost.gameObject.SetActive(buySomething.Selected);
        moneylab.gameObject.SetActive(buySomething.Selected);

    }

    public void setPanelMoney(Proto51400152 data)
    {
        needMoney = data;
        setNeedMoneyLabel();
    }

    private void setNeedMoneyLabel()
    {
        if (needMoney != null)
        {
            moneylab.setText(MoneyConfig.makeMoneyString2(needMoney.need_gold, 3, true));
        }
    }


    /// <summary>
    /// Stores the new choice so later refreshes restore it. The gold cost labels are toggled only
    /// once needID holds a material id other than "0".
    /// </summary>
    private void onBoxChange(bool state)
    {
        setNeedMoneyLabel();
        MountAndPetDataCenter.petSoulAutoBuy = state;
        if (needID != "0")
        {
            moneyCost.gameObject.SetActive(buySomething.Selected);
            moneylab.gameObject.SetActive(buySomething.Selected);
        }
    }

    /// <summary>
    /// A refine_flag of 0 clears the playing-effect flag, shows a message and refreshes the cost
    /// line. Any other flag reports the gained refine_value with a message chosen by soul_type 1, 2
    /// or 3; other soul types show nothing.
    /// </summary>
    public void forgeSoulReturn(PetSoulVO vo)
    {
        if (vo.refine_flag == 0)
        {
            petUtils.isPlayingSoulEffect = false;
            OperateAlert.getInstance().show(LanUtil.getValue("105408"));
            setNeedMoneyLabel();
            desLab.text = "[1A251B]" + LanUtil.getValue("105406") + "[-]" + ToolUtil.makeMaterialString5(needID, needCount, desLab, 2, true);
            copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(soulData, "1.needMoney.0"), 1, true));
            float desLabX = desLab.transform.localPosition.x;
            float desLabWidth = desLab.width;
            float copperPaneX = desLabX + desLabWidth + 30;
            copperLab.transform.localPosition = new Vector3(copperPaneX, -390f, 0f);
        }
        else
        {
            switch (vo.soul_type)
            {
                case 1:
                    OperateAlert.getInstance().show(LanUtil.getValue("105409") + vo.refine_value);
                    break;
                case 2:
                    OperateAlert.getInstance().show(LanUtil.getValue("105410") + vo.refine_value);
                    break;
                case 3:
                    OperateAlert.getInstance().show(LanUtil.getValue("105411") + vo.refine_value);
                    break;
            }
        }
    }

    /// <summary>
    /// Setting currentLvl and oldValue to -1 and destroying the three effect objects on each
    /// existing slot clears leftover effects before the UI is built or reused. Soul data is
    /// requested only when the selected pet id is non-zero.
    /// </summary>
    public void init()
    {
        petUtils.isPlayingSoulEffect = false;
        // 清理特效
        if (tianSoul != null)
        {
            tianSoul.currentLvl = -1;
            tianSoul.oldValue = -1;
            tianSoul.destroyEffectGo();
            tianSoul.destroyClickEffectGo();
            tianSoul.destroyFlyEffectGo();
        }
        if (diSoul != null)
        {
            diSoul.currentLvl = -1;
            diSoul.oldValue = -1;
            diSoul.destroyEffectGo();
            diSoul.destroyClickEffectGo();
            diSoul.destroyFlyEffectGo();
        }
        if (mingSoul != null)
        {
            mingSoul.currentLvl = -1;
            mingSoul.oldValue = -1;
            mingSoul.destroyEffectGo();
            mingSoul.destroyClickEffectGo();
            mingSoul.destroyFlyEffectGo();
        }
        
        if(!isCreate)
            createUI();
        if (MountAndPetDataCenter.currentSelectPet != 0)
            AppFacade.getInstance().SendNotification("sGetPetSoul");
    }
    
    public static PetForgeSoul getInstance()
    {
        return instance;
    }
    /// <summary>
    /// Resets the cost text and gold label to zero, then resets, disposes and nulls each slot. It
    /// also cleans the material panel and backgrounds and unloads the soul pool and refining effect
    /// models.
    /// </summary>
    public void dispose()
    {
        petUtils.isPlayingSoulEffect = false;
        StopCoroutine("delaySetData");
        if (mingSoul != null)
        {
            desLab.text = "[1A251B]"+LanUtil.getValue("105412") + "[-]" + MoneyConfig.makeMoneyString(0, 1, true);
            moneylab.setText(MoneyConfig.makeMoneyString2(0, 3, true));
        }
        if (tianSoul != null)
        {
            tianSoul.resetData();
            diSoul.resetData();
            mingSoul.resetData();
        }
        if (tianSoul != null)
        {
            tianSoul.dispose();
            tianSoul = null;
        }
        if (diSoul != null)
        {
            diSoul.dispose();
            diSoul = null;
        }
        if (mingSoul != null)
        {
            mingSoul.dispose();
            mingSoul = null;
        }
        if (clickDescPanel != null)
        {
            clickDescPanel.dispose();
            clickDescPanel = null;
        }
        if (bg01 != null)
        {
            bg01.Clean();
            bg01 = null;
        }
        if (bg02 != null)
        {
            bg02.Clean();
            bg02 = null;
        }
        if (bg03 != null)
        {
            bg03.Clean();
            bg03 = null;
        }
        // 刷新时删除资源
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_telvarelLian_blue", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongwu_jinglian_prp", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_telvarelLian_red", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_rongHe_red", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_rongHe_purple", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongWu_rongHe_blue", "effects/petMount"));
    }
    
    /// <summary>
    /// Reports true whether or not createUI has run.
    /// </summary>
    public bool isCreated()
    {
        return true;
    }
    
    public string getTitle()
    {
        return LanUtil.getValue("105413");
    }

    /// <summary>
    /// Fixed key text, unlike getTitle, which is looked up through LanUtil.
    /// </summary>
    public string getEnglishTitle()
    {
        return "PetForgeSoul";
    }

}
