/// <summary>
/// Holds one talisman's rank, quality, skill and activity state, copied field by field from
/// Proto.ProtoTalisman. That constructor leaves srcId and isUpgrade unset; isUpgrade chooses
/// whether TalismanData.GetForceWithTalisman scores the rank or the quality level.
/// </summary>
public class TalismanVo
{
    public int id;
    public string srcId;
    public int activityState;
    public int rankLvl;
    public int rankGrade;
    public int rankStar;
    public int rankValue;
    public int qualityLvl;
    public int qualityGrade;
    public int qualityStar;
    public int qualityValue;
    public int skillId;
    public int skillLvl;
    public bool isUpgrade;

    public TalismanVo()
    {

    }

    public TalismanVo(Proto.ProtoTalisman t)
    {
        id = t.id; activityState = t.activity_state;
        rankLvl = t.rank_lvl; rankGrade = t.rank_grade; rankStar = t.rank_star; rankValue = t.rank_value;
        qualityLvl = t.quality_lvl; qualityGrade = t.quality_grade; qualityStar = t.quality_star; qualityValue = t.quality_value;
        skillId = t.skill_id; skillLvl = t.skill_lvl;
    }
}
