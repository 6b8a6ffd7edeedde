/*
 * Holds the fields of one skill tip and has no behaviour.
 */
using AssemblyCSharp;

public class SkillTipsVO {
    public int skillID;
    public string name;
    public float cd;
    public SkillOpenOpt openOpt;
    public string origin;
    public string desc;
    public string getWay;
}
