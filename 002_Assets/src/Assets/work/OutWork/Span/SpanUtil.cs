/*
 * Returns one of two localized camp labels, depending on whether psid equals SpanManager.CurpsId.
 */
using UnityEngine;



public class SpanUtil  {

	public static string GetCampName(int psid)
	{
		if(SpanManager.GetInstance().CurpsId !=psid)return LanUtil.getValue(LanUtil.getValue(310747));
		   return LanUtil.getValue(LanUtil.getValue(310748));
	}


}
