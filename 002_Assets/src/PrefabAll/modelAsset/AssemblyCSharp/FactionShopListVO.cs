/*
 * Holds one faction shop entry's fields, read by the shop list item and buy window.
 */
using System.Collections;

public class FactionShopListVO
{
	public string id="";
	public int materialType;
	public ArrayList materialArr=null;
	public int donateCost=0;
	public int price=0;
	public int times;
	public int shopType;
	public int bind;
	public int lvl;
	public FactionShopListVO ()
	{
	}
}
