/*
 * Draws the world map with one icon button per listed scene and opens one shared SmallMapItem over
 * whichever icon is clicked. Each button carries a BaseVo holding only its scene id. Its position
 * is therefore (0,0), and teleporting from the popup uses the scene's relive point.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class MapWorldPanel : BasePanel
{

	public SmallMapItem buttonItem;
	
	/// <summary>
	/// x holds the scene id, and y and z hold the icon position; for example, (10200,288,-396)
	/// makes item_10200 at 288,-396.
	/// </summary>
	private List<Vector3> scenes = new List<Vector3> ()
	{
		new Vector3 (10100,597,-261),
		new Vector3 (10200,288,-396),
		new Vector3 (10300,168,-312),
		new Vector3 (10400,302,-182),
		new Vector3 (10500,413,-312)
	};
	
	protected override void OnStart ()
	{
		UICreate.createUISprite(gameObject,"defaultBaseboard2",386,-284).SetDimensions(745,485);
		buttonItem = UICreate.create<SmallMapItem>(gameObject);
		
		Image map = UICreate.create<Image>(gameObject,380,-284);
		map.enable = false;
		map.Url = UrlManager.GetImagesPath("worldMap/worldmap_bg.png");

		for (int ii = 0; ii < scenes.Count; ii++) {
			BaseVo baseVo = new BaseVo ();
			baseVo.sceneId = (int)(scenes [ii].x);
			
			
			CustomInlayButton btn = UICreate.createCustomInlayButton(gameObject,"item_" +baseVo.sceneId ,
			                                  baseVo.sceneId.ToString(),
			                                  baseVo.sceneId.ToString() + "_click","",
			                                  (int)(scenes [ii].y),
			                                  (int)(scenes [ii].z),
			                                  onItemClick,"mapicon",false);
			btn.data = baseVo;
			btn.setDepth (2);
			btn.name = ii + "_mapIcon";
		}
	}
	
	public void onItemClick (GameObject go)
	{
		CustomInlayButton customBtn = go.GetComponent<CustomInlayButton>();
		
		BaseVo vo = customBtn.data as BaseVo;
		// Called with iscurrent false, so this popup offers walk, open-map and teleport. It is
		// then moved onto the clicked icon.
		buttonItem.InitButton(vo,go.gameObject);
		buttonItem.gameObject.SetActive(true);
		buttonItem.name = vo.sceneId + "button";
		int index = int.Parse(customBtn.name.Substring(0,1));
		buttonItem.transform.localPosition = go.transform.localPosition;
	}
	
	
}
