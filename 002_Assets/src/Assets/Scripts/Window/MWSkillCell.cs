/*
 * One skill icon in the pet skill list. setData expects a two-element list of skill id and level.
 * initData checks entry level−1 of "<skillid>.unlock" in the pet config against MWServerData grade
 * and star, then shows either the skill's "icoid" icon or the default icon. A click opens
 * MWSkillTip for the stored id and level.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using System;

public class MWSkillCell : DragListCell
{
   UISprite boadSprite;
    UISprite Selected;
    private object data;
	public int skillid,skilllevel;

	private UIAtlasImage icon;

	private string dficonid;

	private bool isunlock = false;

    protected override void createChildren()
    {

        this.transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

		// Default icon id, used until data arrives and whenever the skill is locked.
		dficonid = "400000000";

		boadSprite = UICreate.createUISprite(gameObject, "toolBG_Q_skill",1, -3);
		boadSprite.SetDimensions(73,73);
        boadSprite.name = "itemBg";

		icon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("skill",dficonid), 0, 0, 76, 76);
		icon.onClick = onAllClick;
		icon.setDepth(2);
    }

    public void onAllClick(GameObject go)
    {
		MWSkillTip.getInstance(skillid,skilllevel);

    }
    protected override void setData(System.Object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
		List<object> itemvalue = data as List<object>;
		// Data that is not a list returns early, leaving the previous ids and icon.
		if(itemvalue != null)
		{
			skillid = int.Parse (itemvalue[0].ToString());
			skilllevel = int.Parse (itemvalue[1].ToString());
		}
		else
		return;
	

		List<object> unlockdata = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), skillid + ".unlock") as List<object>;
		string icoid = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), skillid + ".icoid");
		// Without an unlock entry, the icon and isunlock are left as they were.
		if(unlockdata != null)
		{
			// Levels are 1-based. For example, level 2 reads unlock[1], a pair of required grade
			// and star.
			List<object> valuelist = unlockdata[skilllevel - 1] as List<object>;
			var reqgrade =int.Parse (valuelist[0].ToString());
			var reqstar = int.Parse (valuelist[1].ToString());
			// A higher grade always unlocks. At the same grade, the next star must reach the
			// required star; for example, star 4 meets a requirement of 5 because 4 + 1 ≥ 5.
			if (MountAndPetDataCenter.MWServerData.grade > reqgrade)
			{
				icon.Url = UrlManager.ModuleAtlasPath("skill",icoid);
				isunlock=true;
			}
			else
			{

				if (MountAndPetDataCenter.MWServerData.grade == reqgrade)
				{
					if ((MountAndPetDataCenter.MWServerData.star + 1) >= reqstar)
					{
						isunlock=true;
						icon.Url = UrlManager.ModuleAtlasPath("skill",icoid);
					}
					else
					{
						isunlock=false;
						icon.Url = UrlManager.ModuleAtlasPath("skill",dficonid);
					}
				}
				else
				{
					isunlock=false;
					icon.Url = UrlManager.ModuleAtlasPath("skill",dficonid);
				}

			}
		}
        
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    public void HiedSelected()
    {
        Selected.gameObject.SetActive(false);
    }

    public void ShowSelected()
    {
        Selected.gameObject.SetActive(true);
    }
}
