/*
 * PureMVC mediator for a PetInfomationsPanel, registered under NAME. It subscribes to 27
 * notification names but acts on only three. rGetPetLIst and R_UPDATA_PETDATA redraw the panel
 * through Initshowdata, and playeffe calls Playeffe. Each of these runs only when the panel exists
 * and its GameObject is active. Every other subscribed name passes through the switch without
 * effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class PetInfoMediator : Mediator
{
    /// <summary>
    /// "new" hides the base class's NAME. This value is what the constructor registers under.
    /// </summary>
    public new const string NAME = "PetInfoMediator";

    public PetInfoMediator(System.Object viewComponent)
        : base(PetInfoMediator.NAME, viewComponent)
    {
    }

    /// <summary>
    /// Uses "as", so it returns null when the view component is not a PetInfomationsPanel. Each
    /// handler checks for that null.
    /// </summary>
    public PetInfomationsPanel getView()
    {
        return (ViewComponent as PetInfomationsPanel);
    }

    public override IList<string> ListNotificationInterests()
    {
        List<string> list = new List<string>();
    
        list.Add("rFusePet");
        list.Add("rGetPetInfo");
        list.Add("selectePet");
        list.Add("rGetPetLIst");//获取幻兽列表
        list.Add("rGetPetGrowUp");//获取幻兽成长
        list.Add("rPromotoPetGrowUp");//幻兽成长
        list.Add("rGetPetSoul");
        list.Add("rUpdatePetSoul");
        list.Add("rGetPetSkillList");
        list.Add("rGetPetSkillPackList");
        list.Add("addPetSkill");
        list.Add("setPetListIndex");
        list.Add("delPetSkill");
        list.Add("rAddPetSkillList");
        list.Add("rEatPetSkillList");
        list.Add("rAddPetSkillPack");
        list.Add("rEatPetSkillPack");
        list.Add("rListEatList");
        list.Add("rRealizePetSkillError");
        list.Add("rFusePetSuss");
        list.Add("rRemoveFusePet");
        list.Add("rsPetSkillEat");
        list.Add("enableChangeNameBtn");
        list.Add("updateMoney");
        list.Add("R_PANEL_MONEY");
        list.Add("R_UPDATA_PETDATA");
        list.Add("playeffe");
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        String name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            // rGetPetLIst and R_UPDATA_PETDATA both rebuild the panel the same way. A hidden panel
            // is skipped.
            case "rGetPetLIst":
                if (getView() != null && getView().gameObject.activeSelf == true)
                {
                    getView().Initshowdata();
                }
                break;
            case "playeffe":
                if (getView() != null && getView().gameObject.activeSelf == true)
                {
                    getView().Playeffe();
                }
                break;
            case "R_UPDATA_PETDATA":
                if (getView() != null && getView().gameObject.activeSelf == true)
                {
                    getView().Initshowdata();
                }
                break;
        }
    }
}
