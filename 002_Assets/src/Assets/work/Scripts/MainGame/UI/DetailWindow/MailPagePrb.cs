/*
 * Shows a small radio-style indicator made of two stacked 17 x 17 sprites. setChoose builds them
 * on first use, then shows either the selected or the normal sprite, never both.
 */
using UnityEngine;

public class MailPagePrb : MonoBehaviour
{
	private UISprite normal;
	private UISprite select;
	
	void CreateChildren()
	{
		if (normal == null)
		{
			normal = UICreate.createUISprite(gameObject, "Set_danxuanbg", 0, 0);
			normal.SetDimensions(17, 17);
			normal.name = "Normal";		
			normal.depth = 1;
		}
		if (select == null)
		{
			select = UICreate.createUISprite(gameObject, "Set_danxuan", 0, 0);
			select.SetDimensions(17, 17);
			select.name = "Selected";	
			// Depth 2 draws the selected sprite above the normal one.
			select.depth = 2;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	public void setChoose(bool bo)
	{
		CreateChildren();
		if(bo)
		{
			normal.gameObject.SetActive(false);
			select.gameObject.SetActive(true);
		}else
		{
			normal.gameObject.SetActive(true);
			select.gameObject.SetActive(false);
		}
	}
	

}
