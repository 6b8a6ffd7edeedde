/*
 * Plain data holder: time and state fields, then two matching blocks prefixed a and b with each
 * side's id, name, sex, force, level and current and max HP and MP.
 */
using UnityEngine;
using AssemblyCSharp;

public class FactionFightingVO{
	public int leftTime=0;
	public int currState=0;
	public int totalTime=0;
	
	public long aID=0;
	public string aName="";
	public int aSex=0;
	public int aForce=0;
	public int aHp=0;
	public int aMaxHp=0;
	public int aMp=0;
	public int aMaxMp=0;
	public int aLv=0;
	public int aCarrer=0;

	public long bID=0;
	public string bName="";
	public int bSex=0;
	public int bForce=0;
	public int bHp=0;
	public int bMaxHp=0;
	public int bMp=0;
	public int bMaxMp=0;
	public int bLv=0;
	public int bCarrer=0;

	public FactionFightingVO(){}
}
