/*
 * Builds and drives a boss head display as a plain class rather than a component. It has a
 * container scaled by GlobalVar.winScale, a child holding BossInfoPrefabs for the blood bar, and a
 * head image on its own UIPanel. refreshData stores the boss data and sets the icon. setHpData
 * shows the panel on the first update, refreshes killer info and pushes hp to the bar, then hides
 * the panel at zero. showSkillBar starts or stops the boss skill bar. setLocation stores the
 * position that showEverything reuses to move the panel out of view and back.
 */
using AssemblyCSharp;
using Proto;
using UnityEngine;



public class BossHeadPanel
{
    public float px;
    public float py;
    public float pz;
    public GameObject content;
    private Image headImage;
    public GameObject NPCinfoPrefabs;	//npc血条
    private BossInfoPrefabs playerInfoScript;//玩家，NPC血条信息脚本

    private ThingData _data;

    public BossHeadPanel(GameObject parent)
    {
        content = UICreate.createGameObject(parent, 0, 0, 0);
        content.name = "bossHeadPanel";
        content.gameObject.transform.localScale = Vector3.one * GlobalVar.winScale;

        if (NPCinfoPrefabs == null)
        {
            NPCinfoPrefabs = new GameObject("bossInfo");
            NPCinfoPrefabs.AddComponent<BossInfoPrefabs>();
            NPCinfoPrefabs.transform.parent = content.transform;
            NPCinfoPrefabs.transform.localPosition = new Vector3(0, 0, 0);
            NPCinfoPrefabs.transform.localScale = Vector3.one;
        }

        if (headImage == null)
        {
            headImage = UICreate.createImage(content, "", -123, -4, 76, 76);
            headImage.enable = true;
            headImage.setEnable(false, false);
            headImage.setDepth(0);
            // The head image gets its own UIPanel at depth -5 with a render queue starting at
            // 3000, so it is drawn in a separate batch from the rest of the panel.
            UIPanel panel = headImage.gameObject.AddComponent<UIPanel>();
            panel.depth = -5;
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            panel.startingRenderQueue = 3000;
        }
    }

    public void refreshData(ThingData data)
    {


        // Null, ScData and UsData are ignored, so the panel keeps whatever it showed before.
        if (data == null || data is ScData || data is UsData) return;

        _data = data;
        headImage.Url = UrlManager.GetImagesPath("icon/headIcon/" + data.headSrc + ".png");
        // Only AnData feeds the blood bar's info. The BossInfoPrefabs component is fetched once
        // and then cached.
        if (data is AnData)
        {
            if (playerInfoScript == null)
            {
                playerInfoScript = NPCinfoPrefabs.GetComponent<BossInfoPrefabs>();
            }

            playerInfoScript.setData(data as AnData);
        }
    }

    /**
     * 更新血量
     * */
    public void setHpData(double hp)
    {
        // A hidden panel is reactivated by the first hp update, so hiding at zero hp lasts only
        // until hp is sent again.
        if (!content.gameObject.activeSelf)
        {
            setVisible(true);

            if (FuBenUtil.isGongBoss() && _data != null)
            {
               
               
            }
        }
        if (_data != null)
        {
        if (ShuShanInfoPanel.instance!=null)
            {
                ShuShanInfoPanel.instance.updateBossKillerInfoByBossID(_data.roleId);
            }
            else
            {
               
            }
        }
        // setHpData can run before refreshData has cached the script, so the lookup is repeated
        // here.
        if (playerInfoScript == null)
        {
            playerInfoScript = NPCinfoPrefabs.GetComponent<BossInfoPrefabs>();
        }

            playerInfoScript.setCurrentBlood(hp);

        // At zero or negative hp, the killer info is reset with id 0 and the panel is hidden.
        if (hp <= 0)
        {
            if (ShuShanInfoPanel.instance != null) ShuShanInfoPanel.instance.updateBossKillerInfoByBossID(0);
            setVisible(false);
        }
    }

    /**
     * 技能条
     * */
    public void showSkillBar(Proto80400213 msg)
    {
        // A non-null message starts the bar with 3, using guide_tick_sec only in a ZhenMo fuben
        // and 0 otherwise. A null message shows an alert image and ends any running mask and bar.
        if (msg != null)
        {
            if (msg.no_view_text == 0)
            {
            }

            if (FuBenUtil.isZhenMoFuben(0))
            {
                BossSkillBar.getInstance().start(3, msg.guide_tick_sec);
            }
            else
                BossSkillBar.getInstance().start(3, 0);
        }
        else
        {
            ImageAlert.show("duaduan", 60, 150);
            if (BossSkillMask.instance != null)
                BossSkillMask.instance.over();

            if (BossSkillBar.instance != null)
                BossSkillBar.instance.stop();
           
        }
    }

    /**
     * 设置位置
     */
    public void setLocation(float x, float y, float z = 0)
    {
        // These values are kept so that showEverything can restore the position later.
        this.px = x;
        this.py = y;
        this.pz = z;
        content.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    /**
     * 设置面板是否显示
     * @param isVisible 是否显示
     */
    public void setVisible(bool isVisible)
    {
        // The Unity bool conversion is also false for a destroyed object, not only for null.
        if (content)
            content.gameObject.SetActive(isVisible);
    }

    /***
    * 是否显示头像和血条
    * */
    public void showEverything(bool isShow)
    {

        // The panel is hidden by moving it 600 units up rather than deactivating it. That keeps
        // the active state that setHpData checks.
        if (isShow)
            content.gameObject.transform.localPosition = new Vector3(px, py, pz);
        else
            content.gameObject.transform.localPosition = new Vector3(px, py + 600, pz);

    }
}
