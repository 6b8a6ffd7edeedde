/*
 * Shows an on-screen frame-rate and memory readout. Update counts frames and, once more than
 * f_UpdateInterval seconds of real time have passed, turns that count into an average FPS and
 * milliseconds per frame. The label is rewritten every frame, either in a long form with memory or
 * in a short form, and the whole-number FPS is published to GlobalVar.fps. getInstance creates the
 * single instance lazily under the window UI root, and showWindow and hide switch it on and off
 * while keeping the static isShow in step.
 */
using UnityEngine;
using AssemblyCSharp;

public class FpsPanel:MonoBehaviour
{
	private static FpsPanel instance;
	
	public float f_UpdateInterval = 1f; 
	private int i_Frames = 0;             
	private float f_LastInterval;    
	private float f_Fps;  
	private float f_ms;
	private UILabel fpsLabel;
	private Button moreButton;

	private bool showMore = true;

	public static bool isShow=false;

	string s1 = "FPS:{0}   {1}ms\nMemory:{2}MB/{3}MB\n";

	
	void  Start()
	{
		// Real time is used so the measurement is not scaled by Time.timeScale.
		f_LastInterval = Time.realtimeSinceStartup;
		i_Frames = 0;

		fpsLabel = UICreate.createLabel(this.gameObject, "fpsLabel", 0, 30, 100, 30, 20);
		fpsLabel.pivot = UIWidget.Pivot.TopLeft;
		fpsLabel.effectStyle = UILabel.Effect.Outline;
		fpsLabel.effectDistance = FontConfig.stroke_1;
		fpsLabel.effectColor = new Color(21/255f, 21/255f, 21/255f);
		fpsLabel.SetDimensions(320, 100);   
	}
	
	void  Update()
	{
		++i_Frames;
		
		if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
		{
			// Average over the elapsed window: 62 frames in 1.04 s gives about 59.6 FPS, and 1000
			// / 59.6 gives about 16.8 ms per frame; the Max keeps a zero rate from dividing by
			// zero.
			f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
			f_ms = 1000.0f / Mathf.Max(f_Fps, 0.00001f);
			i_Frames = 0;
			f_LastInterval = Time.realtimeSinceStartup;
		}
		if( showMore)
		{
			if(Application.platform==RuntimePlatform.Android)
				fpsLabel.text = string.Format(s1, f_Fps.ToString("f2"), f_ms.ToString("f2"),SDKInfo.TotalMemory - SDKInfo.AvailMemory, SDKInfo.TotalMemory );
			else {
				// Profiler reports bytes, so dividing by 1024*1024 gives megabytes, shown with one
				// decimal beside the device total from SystemInfo, which is already in MB.
				float trunkPerM = 1024.0f * 1024.0f;
				float memory = Profiler.usedHeapSize / trunkPerM;
				fpsLabel.text = string.Format(s1, f_Fps.ToString("f2"), f_ms.ToString("f2"),(memory).ToString("0.0"), SystemInfo.systemMemorySize.ToString());
			}
		}else{
			fpsLabel.text = "FPS:" + f_Fps.ToString("f2") + "  " + f_ms.ToString("f2") + "ms";
		}
		GlobalVar.fps = (int)f_Fps;
	}

	private void  onMoreClick(GameObject gameObject)
	{
		showMore = !showMore;
		if(showMore)moreButton.setText(LanUtil.getValue(110334)); else moreButton.setText(LanUtil.getValue(110333));
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("test", 0, 0, null,null));
	}

	public static FpsPanel getInstance(){

		if (instance == null) {

			GameObject item=new GameObject();
			GameObject window_ui=DataUtils.getWindowUIGo;
			instance=item.AddComponent<FpsPanel>();
			item.layer=window_ui.layer;
			item.name = "FpsPanel";
			item.transform.parent = window_ui.transform;
			
			Vector3 pos = MainPanel.bottomLeft.transform.localPosition+ new Vector3(0, 15, 0);

			item.transform.localPosition = pos;
			
			item.transform.localScale=new Vector3(1, 1, 1);
		}
		return instance;
	}

	public void showWindow(){
		this.gameObject.SetActive(true);
		isShow = true;
	}

	
	public void hide(){
		this.gameObject.SetActive(false);
		isShow = false;
	}

}
