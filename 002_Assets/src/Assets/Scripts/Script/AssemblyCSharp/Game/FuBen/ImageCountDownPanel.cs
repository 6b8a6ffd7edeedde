/*
 * Shows a number near a player's name label: Init attaches a NumberImage for the player with ID,
 * SetData updates it, and Clean destroys the holder object.
 */
using UnityEngine;
using AssemblyCSharp;

public class ImageCountDownPanel
{
	public long ID = 0;
	private GameObject targetObj;
	private NumberImage image;

	public void Init()
	{
		ThingPlayer player = ThingUtil.getThingById (ID);
		// If the player is not ready, no image is created and SetData does nothing.
		if (!player.isInitComplete)
			return;
		targetObj = UICreate.createGameObject(player.self.transform.Find("root/root_zhixing/name/Label").gameObject,-10, 63, 0);
		image = UICreate.create<NumberImage> (targetObj, 0, 0, 0);
		image.numWidth = 20;
		image.prefix = "b";
	}

	public void SetData(int num)
	{
		if(image != null)image.setNum (num,"");
	}

	public void Clean()
	{
		GameObject.Destroy (targetObj);
	}
}
