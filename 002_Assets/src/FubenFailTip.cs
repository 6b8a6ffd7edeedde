/*
 * Failure tip overlay on its own high-depth panel, with clickable areas that open the settings
 * tab, the pet panel or, when conditions allow, the first-charge window. Start builds the layout,
 * sends notifications to open the welfare module and hide the main panels, and registers check on
 * the frame timer so the tip closes when the scene id changes. The optional third area depends on
 * a weapon score that equipDetail works out from the equipped or fashion weapon and the refine
 * config. Every close goes through destroy, which unregisters check and sends hideAllMainPanel 1
 * only when no menu was opened.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

public class FubenFailTip : MonoBehaviour
{
	private int sceneId;

	void Start ()
	{

		sceneId=PlayerData.getInstance ().data.sceneId;


		gameObject.AddComponent<UIPanel> ().depth = 100;

		UISprite blackBg=UICreate.createUISprite (gameObject, "black_bg", 0, 0, onClick);
		blackBg.transform.localPosition=new Vector3(0,0,1);
		blackBg.alpha=0.5f;
		blackBg.depth=-1;
		// Sized at 1.3 times the screen so the dim layer covers every edge; clicking it closes the
		// tip.
		blackBg.SetDimensions (GlobalVar.fullScreenWidth*1.3f, GlobalVar.fullScreenHeight*1.3f);

		UISprite cellBg= UICreate.createUISprite (gameObject, "cellbg1", 0, 0);
		cellBg.SetDimensions (570, 255);

		UISprite bg= UICreate.createUISprite (gameObject, "defaultBaseboard2", 0, 0);
		bg.SetDimensions (545, 228);
		bg.depth = 0;

		UILabel tip = UICreate.createNormalLabel (gameObject, LanUtil.getValue (110299), -13, 107, 300, 100, 20);
		tip.fontSize = 24;
		tip.depth = 2;

		Image tipImage=UICreate.create<Image>(gameObject,-57,47);
		tipImage.enable=false;
		tipImage.Url=UrlManager.GetImagesPath("fuben/failTip_bg.png");
		tipImage.onClick=onClick;


        BoxCollider collider;

                UILabel lab1 = UICreate.createLabel(gameObject, "", 126, -3, 100, 30, 20);
                lab1.gameObject.name = "box1";
                collider = lab1.gameObject.AddComponent<BoxCollider>();
                collider.center = new Vector3(0, 10, 0);
                collider.size = new Vector3(302, 49, 0);
                // Empty labels act as hit areas, and the two-argument onClick overload reads their
                // names box1, box2 and box3.
                UIEventListener.Get(lab1.gameObject).onPress = onClick;



                UILabel lab2 = UICreate.createLabel(gameObject, "", 126, -50, 100, 30, 20);
                lab2.gameObject.name = "box2";
                collider = lab2.gameObject.AddComponent<BoxCollider>();
                collider.center = new Vector3(0, 8, 0);
                collider.size = new Vector3(350, 50, 0);
                UIEventListener.Get(lab2.gameObject).onPress = onClick;

                double weaponScore = 0;
                // The equipped weapon is scored first; the fashion slot is used only when there is
                // no equipped weapon and its entry is non-null. With neither, the score stays 0.
                if (PlayerData.getInstance().data.equipList.ContainsKey(ToolUtil.PART_WEAPON_1))
                {
                    weaponScore=equipDetail(PlayerData.getInstance().data.equipList[ToolUtil.PART_WEAPON_1]);
                }
                else if (PlayerData.getInstance().data.fashionList.ContainsKey(ToolUtil.PART_WEAPON_1) && PlayerData.getInstance().data.fashionList[ToolUtil.PART_WEAPON_1] !=null)
                {
                    weaponScore=equipDetail(PlayerData.getInstance().data.fashionList[ToolUtil.PART_WEAPON_1]);
                }

                // The third area appears only when FirstChargeWindow is an opened function, the
                // first-charge state is not over and the weapon score is under 2776.
                if(MainWinUtil.IsOpenedFunction("FirstChargeWindow", false) && !(RepetRechargeData.getInstance().getFristOver()) && (weaponScore<2776))
                {
                    UILabel lab3 = UICreate.createLabel(gameObject, "", 126, -97, 100, 30, 20);
                    lab3.gameObject.name = "box3";
                    lab3.depth=3;
                    collider = lab3.gameObject.AddComponent<BoxCollider>();
                    collider.center = new Vector3(0, 8, 0);
                    collider.size = new Vector3(350, 50, 0);
                    UIEventListener.Get(lab3.gameObject).onPress = onClick;

                    Image tipImage2=UICreate.create<Image>(gameObject,99, -90);
                    tipImage2.enable=false;
                    tipImage2.Url=UrlManager.GetImagesPath("fuben/failTip_bg2.png");
                    tipImage2.setDepth(3);
                }

        AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("welfare",-1, 2));
		AppFacade.getInstance().SendNotification("hideAllMainPanel",2);

		FrameTimerManager.getInstance().add(30,0,check);
	}

	void check()
	{
		if(sceneId!=PlayerData.getInstance ().data.sceneId)
		{
			destroy ();
		}
	}

    double equipDetail(ToolVO tempVO)
    {
        // Called before IntensifyUtil.intensifyProArray is read below.
        IntensifyUtil.getProString();
        double allScore = 0;
        EquipVO equipVo = tempVO as EquipVO;
        Dictionary<string, object> refine_data = JsonUtil.getMiniObject(IntensifyConfig.getConfig(),"1") as Dictionary<string,object>;
        int step_count = (JsonUtil.getMiniObject (refine_data , "refine_result") as List<object>).Count;

        // Only the first refine_result entry whose equip_part equals the item's part is used; the
        // break below ends the search, and no match leaves the score at 0.
        for (int i = 0; i < step_count; i++)
        {
            if(JsonUtil.getInt(refine_data,"refine_result."+i+".equip_part")==equipVo.part)
            {
                Dictionary<string, object> jv_item_obj = JsonUtil.getMiniObject(refine_data, "refine_result." + i) as Dictionary<string, object>;
                // intensifyProArray is indexed by part - 1, so part 1 reads row 0.
                List<string> intensifyProArray2 = IntensifyUtil.intensifyProArray[equipVo.part-1];
                for (int j = 0; j < intensifyProArray2.Count; j++)
                {
                    int value = 0, value1 = 0;
                    // Both bonus values come from index intensifyLevel - 1, so level 3 reads
                    // entries .2.0 and .2.1; level 0 adds no bonus.
                    if (equipVo.intensifyLevel != 0)
                        value = JsonUtil.getInt(jv_item_obj, intensifyProArray2[j] + "." + (equipVo.intensifyLevel - 1) + ".0");
                    else
                        value = 0;

                    if (equipVo.intensifyLevel != 0)
                        value1 = JsonUtil.getInt(jv_item_obj, intensifyProArray2[j] + "." + (equipVo.intensifyLevel - 1) + ".1");
                    else
                        value1 = 0;

                    switch (intensifyProArray2[j])
                    {
                        case "defence":
                            // Weighting: defence is divided by 2.5, health by 10, hit and dodge
                            // count as they are, and crit and toughness are divided by 2. Example:
                            // defence 100 with bonuses 10 and 15 adds 50.
                            allScore += (equipVo.defence + value + value1)/2.5;
                            break;

                        case "health":
                            allScore += (equipVo.hp + value + value1)/10d;
                            break;

                        case "hit":
                            allScore += (equipVo.hit + value + value1);
                            break;

                        case "dodge":
                            allScore += (equipVo.dodge + value + value1);
                            break;

                        case "crit":
                            allScore += (equipVo.crit + value + value1)/2;
                            break;

                        case "toughness":
                            allScore += (equipVo.toughness + value + value1)/2;
                            break;

                    }
                }
                break;
            }
        }

        // The summed weighted score is doubled, so the defence example alone yields 100.
        allScore = allScore * 2;
        return allScore;
    }

	void destroy()
    {
		// isOpen is set by a hit-area press before destroy runs, so this notification is sent only
		// when the tip was closed through the background or the image.
		if (!isOpen)AppFacade.getInstance().SendNotification("hideAllMainPanel",1);
		FrameTimerManager.getInstance().remove(check);
		GameObject.Destroy (gameObject);
	}

	void onClick(GameObject g)
	{
		destroy ();
	}

	bool isOpen=false;
	void onClick(GameObject g, bool b)
	{
		// Reacts to press down only.
		if(!b)return;
		isOpen=true;
		if(g.name=="box3")
		{
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FirstChargeWindow", 0, 0));
		}
		else if(g.name=="box2")
		{
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("PetInfomationsPanel", 0, 0));
		}
		else if(g.name=="box1")
		{
			SettingWindow.tabIndex=1;
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SettingWindow", 0, 0));
		}
		destroy ();
	}
}
