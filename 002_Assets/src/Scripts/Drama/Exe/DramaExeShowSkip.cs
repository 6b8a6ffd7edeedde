/*
 * Places a skip button near the top-right anchor. Clicking it destroys the button and calls
 * onOver. dispose destroys the button if it was never clicked.
 */
using AssemblyCSharp;
using UnityEngine;

public class DramaExeShowSkip
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	public Button overBtn;
	public void start()
	{
		GameObject camera = DataUtils.getUIRootCamera.transform.Find("Anchor").gameObject;
		Vector3 pos = MainPanel.topRight.transform.localPosition;
		
		// The button sits 50 units left of and below MainPanel.topRight, and is 70 by 79 in size.
		overBtn = UICreate.createButton(camera.transform.parent.gameObject,"", (int)pos.x-50, (int)pos.y-50, 69+1, 69+10);
		overBtn.gameObject.AddComponent<UIPanel>().depth = 300;
		overBtn.name = "over";
		overBtn.setDepth(5);
		overBtn.onClick = onSkip;
		overBtn.atlas = MyUISettings.atlas2;
		overBtn.styleName = "skipButton";
	}
	
	private void onSkip(GameObject obj)
	{
		GameObject.Destroy(obj); 
		// Set to null so dispose does not destroy the button a second time.
		overBtn = null;
		
		// There is no null check here, so onOver must be assigned before the button is clicked.
		onOver(null);
	}
	
	public void dispose()
	{
		if(overBtn != null)
			GameObject.Destroy(overBtn.gameObject);
	}
}
