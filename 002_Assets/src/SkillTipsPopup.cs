/*
 * Shows a popup that announces a newly gained skill, with its icon, name and description taken
 * from the "player_skill" config. There are two ways in: checkSkill compares a new skill list with
 * SkillDataCenter.skillIDList, and show opens a tip for one skill id. Both create a popup through
 * a static field and then set skillId and related fields, which Start reads when it builds the
 * widgets. Clicking the icon either closes the popup at once for passive skills, or flies the icon
 * into its slot on SkillIconPanel and polls until it arrives, then commits the slot data.
 * GlobalVar.isDramaing stays true from Start until destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SkillTipsPopup : MonoBehaviour {
    private bool isChange = false;
    private static SkillTipsPopup instance;
    private static SkillTipsPopup instance2;

    private SkillItem skillItem;
    private GameObject obj;

    private object config;
    private int skillId;
    private int index;

    private int skillId2;
    private int index2;

    private void Start() {
        transform.localScale = Vector3.one;
        transform.localPosition = new Vector3(0, 0, -300);

        // The checkSkill path never sets config, so it is loaded here; the show path has already
        // supplied it.
        if (config == null) config = ConfigManager.getInstance().getMiniJson("player_skill");

        // The full-screen collider takes every click, so the UI beneath stays blocked while the
        // popup is open.
        BoxCollider b = NGUITools.AddWidgetCollider(gameObject);
        b.center = new Vector3(0, 0, 0);
        b.size = new Vector3(MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight, 0);

        UISprite bg;
        // The backdrop is dimmed and the depth set to 50 unless both statics are set when Start
        // runs; in that case this popup gets depth 60 and no extra dimming, so it stacks above the
        // other one.
        if (instance == null || instance2 == null) {
            bg = UICreate.createUISprite(gameObject, "black_bg", 0, 0, null);
            bg.SetDimensions((int)MainWinUtil.fullScreenWidth, (int)MainWinUtil.fullScreenHeight);
            bg.alpha = 0.5f;
            gameObject.AddComponent<UIPanel>().depth = 50;
        } else {
            gameObject.AddComponent<UIPanel>().depth = 60;
        }

        bg = UICreate.createUISprite(gameObject, "defaultBaseboard8", 0, 15, null);
        bg.depth = 11;
        bg.SetDimensions(406, 291);

        obj = UICreate.createGameObject(gameObject, 0, 88, 0);
        skillItem = UICreate.create<SkillItem>(obj, 0, 0, 0);
        skillItem.depth = 12;
        skillItem.skillID = skillId;
        skillItem.onClick = onClick;
        skillItem.transform.localScale = new Vector3(0.9f, 0.9f, 1f);

        // The icon gets its own panel one depth above the popup, with a render queue starting at
        // 4000 + depth * 10; for example, depth 50 gives 4500 and depth 60 gives 4600.
        skillItem.gameObject.AddComponent<UIPanel>().depth = gameObject.GetComponent<UIPanel>().depth + 1;
        skillItem.gameObject.GetComponent<UIPanel>().renderQueue = UIPanel.RenderQueue.StartAt;
        skillItem.gameObject.GetComponent<UIPanel>().startingRenderQueue = 4000 + gameObject.GetComponent<UIPanel>().depth * 10;

        UICreate.createEffect(obj, UrlManager.ModelPath("GUI_newSkillActivation", "effects"), 0, 0, 0);

        UILabel tip = UICreate.createNormalLabel(gameObject, LanUtil.getValue(110370), -51, 28, 200, 30, 20);
        tip.depth = 12;
        tip.fontSize = 23;

        UILabel name = UICreate.createNormalLabel(gameObject, JsonUtil.getString(config, skillId + ".name"), 0, 0, 100, 30, 20);
        name.fontSize = 25;
        name.depth = 12;
        name.pivot = UIWidget.Pivot.Center;
        name.transform.localPosition = new Vector3(0, -12, 0);
        name.effectStyle = UILabel.Effect.Outline;
        name.applyGradient = true;
        name.gradientBottom = Color.yellow;

        UILabel desc = UICreate.createNormalLabel(gameObject, JsonUtil.getString(config, skillId + ".desc"), -162, -40, 350, 100, 20);
        desc.spacingY = 3;
        desc.depth = 12;

        GlobalVar.isDramaing = true;

        // After half a second the icon's collider is enlarged.
        Invoke("setBox", 0.5f);
    }

    private void setBox() {
        // A 1500 x 1000 box shifted down by 78 covers the whole popup, so a click anywhere on it
        // reaches onClick.
        skillItem.GetComponent<BoxCollider>().center = new Vector3(0, -78, 0);
        skillItem.GetComponent<BoxCollider>().size = new Vector3(1500, 1000, 0);
    }

    private void onClick(GameObject g) {
        if (SkillUtil.isPassive(skillId)) {
            destroy();
        }
        else {
            // The icon is reparented to child `index` of the panel content and tweened to local
            // zero over one second. The popup itself is moved off-screen to y = 2000 rather than
            // destroyed, because obj must survive until check finishes.
            obj.transform.parent = SkillIconPanel.getInstance().content.transform.GetChild(index);
            iTween.MoveTo(obj, iTween.Hash("position", Vector3.zero, "time", 1, "islocal", true));
            transform.localPosition = new Vector3(0, 2000, 0);

            // Polling starts after one second, when the tween should be done, and repeats every
            // 0.1 s.
            InvokeRepeating("check", 1f, 0.1f);
        }
    }

    private void check() {
        // The exact comparison with zero holds once the tween ends; the second child of obj is
        // then hidden.
        if (obj.transform.localPosition == Vector3.zero) {
            obj.transform.GetChild(1).gameObject.SetActive(false);
            if (isChange) {
                // On a slot change, the old skill id is written into the target slot and the two
                // slots are swapped. The icons refresh after 0.5 s and destroy runs after 0.6 s,
                // so the refresh happens first.
                SkillDataCenter.UpdateSchemeSkill(index, skillId2);
                SkillDataCenter.InterchangeSkill(index, index2);
                CancelInvoke("check");
                Invoke("setIcon", 0.5f);
                Invoke("destroy", 0.6f);
            } else {
                setIcon();
                destroy();
            }
        }
    }

    private void setIcon() {
        SkillIconPanel.getInstance().setSkillData(SkillDataCenter.skillIDList);
    }

    private void destroy() {
        GlobalVar.isDramaing = false;
        // obj is destroyed separately because it was reparented out of this popup's hierarchy.
        Destroy(obj);
        Destroy(gameObject);
        instance = null;
        instance2 = null;
    }

    /// <summary>
    /// Only slots 1 to 4 are checked, so both lists need at least five entries. For example, with
    /// skill_list [x,101,0,0,0] and skillIDList [x,0,0,0,0], the skill in slot 1 is new: skillId
    /// becomes 101 and skillId2 becomes 0. The second loop then finds slot 1 empty, sets index = 1
    /// and index2 = 1, and isChange becomes false. When no new skill exists, or no slot is empty, i
    /// ends at 5 and the list is applied directly with no popup.
    /// </summary>
    public static void checkSkill(List<int> skill_list) {
        int i;
        for (i = 1; i < 5; i++) {
            if (skill_list[i] != 0 && SkillDataCenter.skillIDList.IndexOf(skill_list[i]) == -1) {
                // An existing popup is reused, and its skill fields are overwritten.
                if (instance == null) instance = UICreate.create<SkillTipsPopup>(DataUtils.getMainUIGo);
                instance.skillId = skill_list[i];
                instance.skillId2 = SkillDataCenter.skillIDList[i];
                break;
            }
        }

        for (i = 1; i < 5; i++) {
            if (SkillDataCenter.skillIDList[i] == 0 && instance != null) {
                instance.index = i;
                instance.index2 = skill_list.IndexOf(instance.skillId);
                instance.isChange = (instance.index != instance.index2);
                break;
            }
        }

        if (i >= 5) {
            SkillDataCenter.UpdateSchemeSkill(skill_list);
            SkillIconPanel.getInstance().setSkillData(skill_list);
        }
    }

    /// <summary>
    /// The call does nothing when the config has no desc for the id or when
    /// FuBenUtil.isZhuangBiFuBen is true. Otherwise it reuses the second popup, if one exists, and
    /// hands over the already loaded config.
    /// </summary>
    public static void show(int id) {
        object data = ConfigManager.getInstance().getMiniJson("player_skill");

        if (JsonUtil.getMiniObject(data, id + ".desc") == null) {
            return;
        }

        if (FuBenUtil.isZhuangBiFuBen()) {
            return;
        };

        if (instance2 == null) {
            instance2 = UICreate.create<SkillTipsPopup>(DataUtils.getMainUIGo);
        }

        instance2.config = data;
        instance2.skillId = id;
    }
}
