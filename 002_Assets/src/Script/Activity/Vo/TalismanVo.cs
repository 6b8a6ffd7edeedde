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
}
