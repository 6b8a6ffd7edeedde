/*
 * Shows a small panel with the three formation icons, each with a description line. Start loads
 * the fuben atlas and initUI builds the widgets. setData then writes the description for a
 * formation id and level from the zhanfa config.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;
using Proto;

public class TaiXuInfoPanel2 : MonoBehaviour {

    private UILabel lblDesc1;
    private UILabel lblDesc2;
    private UILabel lblDesc3;

    private List<UISprite> iconList;

    /// <summary>
    /// Three default ProtoSkill entries, one per formation row.
    /// </summary>
    List<ProtoSkill> skillList = new List<ProtoSkill>() {new ProtoSkill(), new ProtoSkill(), new ProtoSkill()};

	void Start ()
    {
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace("?", ""), initUI, null, null);
	}

    private void initUI(LoadParam param)
    {
        UIAtlas atlas = param.uiatlas;

        UISprite sprite= UICreate.createUISprite(gameObject, "black_bg", 0, 0, null, null);
        sprite.alpha = 0.2f;
        sprite.depth = -1;
        sprite.SetDimensions(220, 100);

        iconList = new List<UISprite>();

        for (int i = 0; i < 3; i++)
        {
            // Stacks the icons 33 units apart from y 33 down to -33, level with the three labels.
            iconList.Add( UICreate.createUISprite(gameObject, "fazhen_icon" + (i + 1), -90, 33 - i*33, null, atlas) );
            iconList[i].SetDimensions(30, 30);
        }

        lblDesc1 = UICreate.createLabel(gameObject, LanUtil.getValue("102639"), -70, 33, 100, 30, 20);
        lblDesc2 = UICreate.createLabel(gameObject, LanUtil.getValue("102639"), -70, 0, 100, 30, 20);
        lblDesc3 = UICreate.createLabel(gameObject, LanUtil.getValue("102639"), -70, -33, 100, 30, 20);
        lblDesc1.fontSize = 16;
        lblDesc2.fontSize = 16;
        lblDesc3.fontSize = 16;
    }

    public void setData(int id, int lvl)
    {
        // Looks up the config entry by the key id.lvl. For example, id 35 and level 2 give "35.2",
        // and the text goes to the second row.
        Dictionary<string, object> mini = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("zhanfa"), id + "." + lvl) as Dictionary<string, object>;

        // The update is dropped before initUI has run or when the level is 0.
        if (lblDesc1 == null ||  lvl == 0) return;

        // Ids 34, 35 and 36 map to rows 1 to 3. The text is wrapped in an NGUI colour tag, 31dd65,
        // the same green as TaiXuInfoPanel's labels, and the tag is closed with [-].
        if (id == (34))
            lblDesc1.text = "[31dd65]" + mini["desc"] + "[-]";

        if (id == (35))
            lblDesc2.text = "[31dd65]" + mini["desc"] + "[-]";

        if (id == (36))
            lblDesc3.text = "[31dd65]" + mini["desc"] + "[-]";
    }
}
