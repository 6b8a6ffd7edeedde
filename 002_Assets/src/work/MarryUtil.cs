/// <summary>
/// Holds static marriage state shared across the client and builds display data for a character
/// model. getHubandSrc derives a resource name from a partner career. getRotationPlayer fills a
/// UsData from the local player or from a HumanShow and wraps it in a RotationPlayer on the given
/// object. enterMarrycp enters a scene by id. MarryProxy writes isMarried from the isMarry field of
/// the marriage info it receives.
/// </summary>
public class MarryUtil
{
    public static int keepsakeId;
    public static long selectedUserId;
    public static long partnerId;
    public static string partnerName;
    public static Proto.Proto80101409 othersData;
    public static Proto.Proto80101401 selfData;
    public static bool isMarried;

    /// <summary>
    /// selfData takes priority over othersData. The result is "xianlv" followed by
    /// partner_career_1, e.g. "xianlv2" for career 2, or an empty string when neither is set.
    /// </summary>
    public static string getHubandSrc()
    {
        if (selfData != null)
        {
            return "xianlv" + selfData.partner_career_1;
        }
        if (othersData != null)
        {
            return "xianlv" + othersData.partner_career_1;
        }
        return "";
    }

    /// <summary>
    /// A null HumanShow copies the local player's career, ids, fashion, equipment, wing, talisman
    /// and GangGas; otherwise only the parts present in HumanShow are added.
    /// </summary>
    public static AssemblyCSharp.RotationPlayer getRotationPlayer(UnityEngine.GameObject p, msg.HumanShow HumanShow)
    {
        AssemblyCSharp.UsData data = new AssemblyCSharp.UsData();
        if (HumanShow == null)
        {
            var self = PlayerData.getInstance().data;
            data.occCareer = self.occCareer;
            data.cid = self.cid;
            data.srcCid = self.srcCid;
            data.category = self.category;
            data.nickname = "";
            data.hp = 1d;
            data.kind = AssemblyCSharp.AnKind.USER;
            data.fashionList = self.fashionList;
            data.equipList = self.equipList;
            data.wingId = self.wingId;
            data.wingLvl = self.wingLvl;
            data.talismanId = self.talismanId;
            data.talismanGrade = self.talismanGrade;
            data.GangGas = self.GangGas;
            data.IsUI = true;
            data.dir = 0;
        }
        else
        {
            data.occCareer = HumanShow.occ;
            data.srcCid = AssemblyCSharp.AnUtil.getUserCId(HumanShow.occ, 1);
            data.category = "roles";
            data.nickname = "";
            data.hp = 1d;
            data.kind = AssemblyCSharp.AnKind.USER;

            FashionVO fashion;
            // A zero id means no fashion in that slot, and an id that FashionManager cannot
            // resolve is skipped as well.
            if (HumanShow.coatId != 0)
            {
                fashion = FashionManager.GetInstance().RetrunFashionVo(HumanShow.coatId, data.career);
                if (fashion != null)
                {
                    data.fashionList.Add(ToolUtil.PART_CLOTH, fashion);
                }
            }
            if (HumanShow.weaponId != 0)
            {
                fashion = FashionManager.GetInstance().RetrunFashionVo(HumanShow.weaponId, data.career);
                if (fashion != null)
                {
                    data.fashionList.Add(ToolUtil.PART_WEAPON_1, fashion);
                }
            }
            if (HumanShow.armId != 0)
            {
                fashion = FashionManager.GetInstance().RetrunFashionVo(HumanShow.armId, data.career);
                if (fashion != null)
                {
                    data.fashionList.Add(ToolUtil.PART_WEAPON_2, fashion);
                }
            }

            EquipVO equip;
            // Equipment ids are doubles; each nonzero one becomes an EquipVO whose index is the
            // same part constant used as its dictionary key.
            if (HumanShow.cloth != 0d)
            {
                equip = new EquipVO();
                equip = equip.getInstanceEquipVo(equip, HumanShow.cloth.ToString());
                equip.index = ToolUtil.PART_CLOTH;
                data.equipList.Add(ToolUtil.PART_CLOTH, equip);
            }
            if (HumanShow.weaponMain != 0d)
            {
                equip = new EquipVO();
                equip = equip.getInstanceEquipVo(equip, HumanShow.weaponMain.ToString());
                equip.index = ToolUtil.PART_WEAPON_1;
                data.equipList.Add(ToolUtil.PART_WEAPON_1, equip);
            }
            if (HumanShow.weaponExtend != 0d)
            {
                equip = new EquipVO();
                equip = equip.getInstanceEquipVo(equip, HumanShow.weaponExtend.ToString());
                equip.index = ToolUtil.PART_WEAPON_2;
                data.equipList.Add(ToolUtil.PART_WEAPON_2, equip);
            }
            // Wing is set only for positive ids and GangGas only when nonzero; otherwise the
            // defaults stay.
            if (HumanShow.wing > 0d)
            {
                data.wingId = HumanShow.wing;
            }
            if (HumanShow.gangGas != 0)
            {
                data.GangGas = HumanShow.gangGas;
            }
            data.IsUI = true;
            data.dir = 0;
        }
        return new AssemblyCSharp.RotationPlayer(p, "", data, null, null);
    }

    /// <summary>
    /// Passes the scene id straight to PlayerConnect.sPlayEnterScene; callers that omit it get the
    /// default.
    /// </summary>
    public static void enterMarrycp(int id = 1086001)
    {
        AssemblyCSharp.PlayerConnect.sPlayEnterScene(id);
    }
}
