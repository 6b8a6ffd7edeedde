/*
 * PureMVC mediator for PetGrowUpPanel. It registers for a long list of pet and money
 * notifications, but HandleNotification acts on only four of them. Each action runs only if the
 * view exists and its GameObject is active, so a hidden panel ignores updates. The four actions
 * refresh the pet data display or play one of two effects.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

using System.Collections;
public class PetGrowMediator :Mediator {

    /// <summary>
    /// The `new` hides the base Mediator's NAME, and the constructor passes it to base as this
    /// mediator's key.
    /// </summary>
    public new const String NAME = "PetGrowMediator";

	public PetGrowMediator(object viewComponent):base(NAME,viewComponent)
	{
	}

	/// <summary>
	/// Returns null if the view component is not a PetGrowUpPanel, which is why each case checks
	/// for null.
	/// </summary>
	public PetGrowUpPanel getView()
	{
		return ViewComponent as PetGrowUpPanel;
	}
    /// <summary>
    /// Names not handled in the switch below are received but cause no action.
    /// </summary>
    public override System.Collections.Generic.IList<string> ListNotificationInterests()
		{
			return new List<string>
			{
				
				PetModule.rFusePet,
				PetModule.rGetPetInfo,
				PetModule.selectePet,
				PetModule.rGetPetLIst,
                PetModule.rGetPetGrowUp,
                PetModule.rPromotoPetGrowUp,
                PetModule.rGetPetSoul,
				PetModule.rUpdatePetSoul,
                PetModule.rGetPetSkillList,
                PetModule.rGetPetSkillPackList,
                PetModule.addPetSkill,
                PetModule.setPetListIndex,
                PetModule.delPetSkill,
                PetModule.rAddPetSkillList,
                PetModule.rEatPetSkillList,
                PetModule.rAddPetSkillPack, 
                PetModule.rEatPetSkillPack,
                PetModule.rListEatList,
                PetModule.rRealizePetSkillError,

                PetModule.rFusePetSuss,
				PetModule.rRemoveFusePet,

                PetModule.rsPetSkillEat,

                PetModule.enableChangeNameBtn,
				CommandName.updateMoney,
                PetModule.R_PANEL_MONEY,
                PetModule.R_UPDATA_PETDATA,

                PetModule.playeffe,
                PetModule.playResolveEffe,
    
   

			};
		}
    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string notificationName = notification.Name;

        switch (notificationName)
        {
            // rGetPetLIst and R_UPDATA_PETDATA both end in updateshowdata, so either notification
            // redraws the same data.
            case PetModule.rGetPetLIst:
                if (getView() != null && getView().gameObject.activeSelf)
                {
                    getView().updateshowdata();
                    break;
                }
                break;
            // Both effect notifications, like the data ones, are skipped while the panel is
            // inactive, so an effect sent while it is hidden is not replayed later.
            case PetModule.playResolveEffe:
                if (getView() != null && getView().gameObject.activeSelf)
                {
                  
                   
                    getView().playResolveEffect();
                    break;
                }
                break;
            case PetModule.playeffe:
                if (getView() != null && getView().gameObject.activeSelf)
                {


                    getView().Playeffe();
                    break;
                }
                break;
            case PetModule.R_UPDATA_PETDATA:
                if (getView() != null && getView().gameObject.activeSelf)
                {

                    getView().updateshowdata();
                    break;
                }
                break;
        }
    }
}
