using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

    /// <summary>
    /// Panel inside FlauntWindow that describes one pet skill, with name, colour and description
    /// taken from the skill config by skill_id. It uses the same deferral as FlauntItem: setDatas
    /// parks data in tempData and flawin until initComponet has built the labels and loaded the
    /// config, then replays it. Unlike FlauntItem, null data or a missing skill info destroys the
    /// window at once. The description label's final height sets containMAXHeight, which is passed
    /// to fw.setBGsize. Two buttons are created inactive, and setDatas does not activate them.
    /// Their handlers send pet-skill or menu notifications.
    /// </summary>
    public class PetSkillIntro : BasePanel
    {
	    public bool isCreate = false;
	    private bool isWaiting = false;
	    /// <summary>
	    /// setDatas overwrites this from the description label, so the initial -90 matters only
	    /// before data arrives.
	    /// </summary>
	    public int containMAXHeight = -90;

	    private UILabel itemNameText;
	    private UILabel itemDesText;

	    private object tempData = null;
	    private int thisID;
	    private GameObject go;
	    private Button btn;
        private Button eatBtn;
	    Dictionary<string, object> petSkillData;
	    public int maxLvl;
	    void Start()
	    {
		    initComponet();
	    }

	    public void initComponet()
	    {
		    // setDatas reads this config, which is why it must wait for isCreate.
		    petSkillData=MountEvolutionConfig.getSkillConfig();
		    itemNameText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		    itemNameText.pivot = UIWidget.Pivot.Center;
		    itemNameText.transform.localPosition = new Vector3(175, -22.5f, 0);

		    itemDesText = UICreate.createBlackLabel(gameObject, LanUtil.getValue("105505"), 0, 0, 100, 30, 20);
		    itemDesText.pivot = UIWidget.Pivot.TopLeft;
		    itemDesText.transform.localPosition = new Vector3(22, -66, 0);
		    itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
            itemDesText.SetDimensions(320, 65);

            btn = UICreate.createButton(this.gameObject, LanUtil.getValue("101739"), 180-110, -224, 86, 52,28);
            // Naming buttons "flaunt" makes FlauntWindow.onFrame treat clicks on them as inside
            // the window.
            btn.name = "flaunt";
            btn.onClick = onClick;
		    btn.gameObject.SetActive(false);

            eatBtn = UICreate.createButton(this.gameObject, LanUtil.getValue("105493"), 180-10, -224, 86, 52, 28);
            eatBtn.name = "flaunt";
            eatBtn.onClick = onEatClick;
            eatBtn.gameObject.SetActive(false);
            isCreate = true;

		    if (isWaiting) {
			    isWaiting = false;
			    setDatas(tempData, flawin);
		    }

	    }
        private FlauntVO skillVo;
        void onEatClick(GameObject go)
        {
            // Hides the pet info panel if it exists, then sends "menuOpen" for "EatWindow" and a
            // second "menuOpen" for "flaunt".
            EatUtil.petWindow = GameObject.Find("Panel/PetInfomationsPanel");
            if (EatUtil.petWindow != null)
            {
                EatUtil.petWindow.SetActive(false);
            }
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EatWindow", 0, 0, null, null));
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("flaunt", -1, 0, null, null));
        }

	    void onClick(GameObject go)
	    {
		    // Both branches build the same PetSkillFuseVO from the selected pet and skill_index,
		    // with targetIndex -1. Only the notification differs: "sAddPetSkillList" for type 1
		    // and "sAddPetSkillPack" otherwise.
		    if (skillVo.petskillvo.type==1) {//已学会的列表
			    PetSkillFuseVO svo=new PetSkillFuseVO();
			    svo.petId=MountAndPetDataCenter.currentSelectPet;
			    svo.targetIndex=-1;
			    svo.fromIndex=skillVo.petskillvo.petskillInfo.skill_index;
			    AppFacade.getInstance ().SendNotification ("sAddPetSkillList",svo);
		    }else {//背包里的技能列表
			    PetSkillFuseVO svo=new PetSkillFuseVO();
			    svo.petId=MountAndPetDataCenter.currentSelectPet;
			    svo.targetIndex=-1;
			    svo.fromIndex=skillVo.petskillvo.petskillInfo.skill_index;
			    AppFacade.getInstance ().SendNotification ("sAddPetSkillPack",svo);
		    }

		    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("flaunt", -1, 0, null, null));
	    }
	    
	    FlauntWindow flawin;
	    public void setDatas(object data, FlauntWindow fw)
	    {
		    // Null data closes the whole window instead of being ignored.
		    if (data==null) {
			    fw.destroy();
			    return;
		    }
		    tempData = data;
		    flawin = fw;
		    if (!isCreate){
			    isWaiting = true;
			    return;
		    }
		    tempData = null;

		    skillVo = data as FlauntVO;
		    // Without skill info there is nothing to show, so the window closes.
		    if (skillVo.petskillvo.petskillInfo==null) {
			    fw.destroy();
			    return;
		    }

		    // Config keys take the form "<skill_id>.<field>". The colour key is "skillColor." plus
		    // quality minus 1, so quality 3 reads "skillColor.2". The colour string is put before
		    // the skill name.
		    string color=JsonUtil.getString(petSkillData,"skillColor."+(JsonUtil.getInt(petSkillData,skillVo.petskillvo.petskillInfo.skill_id+".skillQuality") - 1));
		    // maxLvl is the number of entries in the skill's use_lvl list.
		    maxLvl = (JsonUtil.getMiniObject(petSkillData, skillVo.petskillvo.petskillInfo.skill_id + ".use_lvl") as List<object>).Count;
		    itemNameText.text = color + JsonUtil.getString(petSkillData, skillVo.petskillvo.petskillInfo.skill_id + ".name");
		    List<object> mList = JsonUtil.getMiniObject(petSkillData, skillVo.petskillvo.petskillInfo.skill_id + ".value") as List<object>;
		    List<object> mList2 = JsonUtil.getMiniObject(petSkillData, skillVo.petskillvo.petskillInfo.skill_id + ".value2") as List<object>;
		    string str;
		    // remark is a format string. When value2 has entries, the first items of value and
		    // value2 fill {0} and {1}; otherwise only value[0] fills {0}.
		    if (mList2.Count>0) {
			    str = string.Format(JsonUtil.getString(petSkillData, skillVo.petskillvo.petskillInfo.skill_id + ".remark"), mList[0], mList2[0]);
		    } else {
			    str = string.Format(JsonUtil.getString(petSkillData, skillVo.petskillvo.petskillInfo.skill_id + ".remark"), mList[0]);
		    }
		    itemDesText.text = LanUtil.getValue("105508") +str;

		    // The label's height has already been resized to fit its text. Example: height 65 at y
		    // -66 gives -65 - 66 - 20 - 35 = -186, so the window height becomes 186.
		    containMAXHeight = (int)(-itemDesText.height+itemDesText.transform.localPosition.y-20-35);
		    fw.setBGsize(DataUtils.absInt(containMAXHeight));
        
            flawin = null;
	    }
	    
	    public override int getHeight() {
		    return DataUtils.absInt (containMAXHeight);
	    }

    }
