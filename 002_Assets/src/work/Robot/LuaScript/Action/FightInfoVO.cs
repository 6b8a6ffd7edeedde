/*
 * Plain data holder for one fight record: object ids, skill, section, experience, hp and mp.
 */
namespace AssemblyCSharp {
public class FightInfoVO 
{
	public long attackor_id;
	public long experience;
	public int value;
	public int hpType;
	public double curHp;
	public uint curMp;
	public long objId;
	public int section;
	public int skillId;
	public long sourObjId;
}
}
