/*
 * Shared label sizes, colours and stroke offsets, plus helpers that wrap text in LanUtil's colour
 * template and fit a collider to a label.
 */
using UnityEngine;

public class FontConfig
{
	public static Vector3 normal_size=new Vector3(20,20,1);
	public static Color32 itemnameColor=new Color32(6,50,33,255);
	public static Color32 moneyColor=new Color32(255,241,144,255);
	public static Vector2 stroke_0=new Vector2(0.7f,0.7f);
	public static Vector2 stroke_1=new Vector2(1,1);
	public static Vector2 stroke_2=new Vector2(2.5f,2.5f);
	public FontConfig ()
	{

	}
	public static string makeColorStr(string str,string color="ffffff"){
		string s=string.Format(LanUtil.getValue("105901"),color,str);
		return s;
	}

	public static void fixedColliderSize(string str,UILabel label){
		if(str==null||label==null)return;
		BoxCollider coll=NGUITools.AddWidgetCollider(label.gameObject);
		Vector2 size=label.printedSize;
		coll.size=new Vector3(size.x,size.y,0);
		// The centre sits at half the printed width, so the box spans from local x 0 to the
		// printed width.
		coll.center=new Vector3(size.x/2.0f,0,0);
	}

}
