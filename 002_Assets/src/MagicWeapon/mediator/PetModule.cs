/// <summary>
/// 宠物模块的通知名 (值即名字, 与 CutePetProxy 等发出的通知一致)
/// </summary>
public class PetModule
{
    /// <summary>
    /// Each value equals its field name, so sending the literal string or the constant reaches the
    /// same PureMVC listeners.
    /// </summary>
    public const string rFusePet = "rFusePet";
    public const string rGetPetInfo = "rGetPetInfo";
    public const string selectePet = "selectePet";
    public const string rGetPetLIst = "rGetPetLIst";
    public const string rGetPetGrowUp = "rGetPetGrowUp";
    public const string rPromotoPetGrowUp = "rPromotoPetGrowUp";
    public const string rGetPetSoul = "rGetPetSoul";
    public const string rUpdatePetSoul = "rUpdatePetSoul";
    public const string rGetPetSkillList = "rGetPetSkillList";
    public const string rGetPetSkillPackList = "rGetPetSkillPackList";
    public const string addPetSkill = "addPetSkill";
    public const string setPetListIndex = "setPetListIndex";
    public const string delPetSkill = "delPetSkill";
    public const string rAddPetSkillList = "rAddPetSkillList";
    public const string rEatPetSkillList = "rEatPetSkillList";
    public const string rAddPetSkillPack = "rAddPetSkillPack";
    public const string rEatPetSkillPack = "rEatPetSkillPack";
    public const string rListEatList = "rListEatList";
    public const string rRealizePetSkillError = "rRealizePetSkillError";
    /// <summary>
    /// rFusePetSuss is a separate name from rFusePet, so a mediator that wants both must list both.
    /// </summary>
    public const string rFusePetSuss = "rFusePetSuss";
    public const string rRemoveFusePet = "rRemoveFusePet";
    public const string rsPetSkillEat = "rsPetSkillEat";
    public const string enableChangeNameBtn = "enableChangeNameBtn";
    public const string R_PANEL_MONEY = "R_PANEL_MONEY";
    public const string R_UPDATA_PETDATA = "R_UPDATA_PETDATA";
    public const string playeffe = "playeffe";
    public const string playResolveEffe = "playResolveEffe";
}
