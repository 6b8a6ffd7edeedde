/*
 * Shows a small popup for one skill, filled from the SkillVO.Instance singleton. OnStart builds
 * the icon, its frame and five labels, then copies the current skill data into them. A click on
 * the parent object closes the popup, releasing the skill atlas and destroying the window. The
 * static Instance property creates the component on a fresh GameObject when none exists.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class ChangeLifeSkillWindow:Window
{
	private UIAtlasSimpleBg skill_sprite;
    private UIAtlasSimpleBg skill_sprite_bg;
    private UILabel lbl_name;
	private UILabel lbl_my;
	private UILabel lbl_level;
	private UILabel lbl_magic;
	private UILabel lbl_skill_detail;

    private UIEventListener listener;

    private static ChangeLifeSkillWindow instance;

    protected override void OnStart()
    {
        initUI();
    }

    private void onClick(GameObject go)
    {
        // The handler is detached first, so later clicks on the parent no longer reach this
        // window.
        listener.onClick = null;
        if (isShow)
        {
            if (skill_sprite != null) skill_sprite.Clean();
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("skill", "uiatlas"));
            destroy();
        }
    }

    private void initUI()
    {
        setSize(350, 350);
        // Close-by-click is wired only when the window has a parent, and the built-in close button
        // is hidden just below.
        if (gameObject.transform.parent != null)
        {
            listener = UIEventListener.Get(gameObject.transform.parent.gameObject);
            listener.onClick = onClick;
        }

        btnClose.gameObject.SetActive(false);
        abu.spriteName = "defaultBaseboard5";
        
        skill_sprite = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("skill",
            "411100004"), 90, -97, 75, 75, 0);
        skill_sprite.setLocation(93.4f, -111f, 0);
        // The icon at depth 2 is drawn above its frame at depth 1, and both are placed at the same
        // spot.
        skill_sprite.depth = 2;
        skill_sprite_bg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("skill",
            "itemBg"), 90, -97, 86, 86, 0);
        skill_sprite_bg.setLocation(93.4f, -111f, 0);
        skill_sprite_bg.depth = 1;

        lbl_name = UICreate.createLabel(content, "", 172, -17, 100, 30, 20);
        lbl_name.name = "lbl_name";
        lbl_name.color = Color.blue;
        lbl_name.effectStyle = UILabel.Effect.None;

        lbl_my = UICreate.createLabel(content, "", 172, -47, 100, 30, 20);
        lbl_my.name = "lbl_my";
        lbl_my.effectStyle = UILabel.Effect.None;
        lbl_my.color = Color.green;

        lbl_level = UICreate.createLabel(content, "", 172, -77, 100, 30, 20);
        lbl_level.name = "lbl_level";
        lbl_level.effectStyle = UILabel.Effect.None;

        lbl_magic = UICreate.createLabel(content, "", 172, -107, 100, 30, 20);
        lbl_magic.name = "lbl_magic";
        lbl_magic.effectStyle = UILabel.Effect.None;

        lbl_skill_detail = UICreate.createLabel(content, "", 50, -136, 100, 30, 20);
        lbl_skill_detail.name = "skill_detail";
        // The detail label keeps a width of 259 and grows in height with its text; with a top-left
        // pivot it grows downward from the position set after the pivot change.
        lbl_skill_detail.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl_skill_detail.pivot = UIWidget.Pivot.TopLeft;
        lbl_skill_detail.SetDimensions(259, 142);
        lbl_skill_detail.transform.localPosition = new Vector3(50, -136);
        lbl_skill_detail.effectStyle = UILabel.Effect.None;

        setData();
    }

    private void setData()
    {
        lbl_name.text = SkillVO.Instance.Name;

        // My is converted to an int: 1 selects text 107503, and any other value selects 107504.
        if (Convert.ToInt32(SkillVO.Instance.My) == 1)
        {
            lbl_my.text = LanUtil.getValue(107503);
        }
        else
        {
            lbl_my.text = LanUtil.getValue(107504);
        }

        lbl_level.text = string.Format(LanUtil.getValue(107505), SkillVO.Instance.Level);
        lbl_magic.text = string.Format(LanUtil.getValue(107506), SkillVO.Instance.Magic);


        lbl_skill_detail.text = SkillVO.Instance.Detail;

        // The sprite name and the atlas URL both come from the skill ID, so the icon loads for the
        // skill being shown.
        skill_sprite.spriteName = SkillVO.Instance.ID.ToString();
        skill_sprite.Url = UrlManager.ModuleAtlasPath("skill", SkillVO.Instance.ID.ToString());
    }

    public static ChangeLifeSkillWindow Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject();
                instance = go.AddComponent<ChangeLifeSkillWindow>();
            }
            return instance;
        }
    }
}
