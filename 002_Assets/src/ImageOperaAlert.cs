/*
 * Shows a single countdown alert, a number image beside a background picture, created on demand
 * under the main UI and kept in the static instance. setData stores the time, picture address and
 * size. It then either starts a self-driven countdown on the "default" frame timer or applies
 * values supplied from outside. Start builds the children from the stored values. dispose tears
 * the alert down and clears instance, so the next getInstance builds a fresh one.
 */
using UnityEngine;

public class ImageOperaAlert : MonoBehaviour
{

public static ImageOperaAlert instance;
	private SimpleBg bg;
	private NumberImage numberimage;
	
	private bool isCreate = false;
	public int _time;
	private int _width;
	private int _height;
	private string _url;
	public static bool IsShow
	{
		get{ 
			return instance != null;
		}
	}
	
	public static ImageOperaAlert getInstance()
	{
	
		if (instance == null)
		{
			instance = UICreate.create<ImageOperaAlert> (DataUtils.getMainUIGo, -6, -12);
			instance.gameObject.name = "ImageOperaAlert";
		}
		return instance;
	}
	
	//如果再次发送此消息，0：关闭界面， 1：显示界面
	public void show(bool isShow)
	{
		if (!isShow )
		{
			
			if (instance != null)
			{
				instance.dispose();	
			}
		}
		else
		{
			gameObject.SetActive(true);
		}
	}
	
	//============================================初始化==============================================//
	void Start ()
	{
		initUI();
	}
	
	void initUI()
	{
			gameObject.transform.localScale = new Vector3 (1,1,1);

		if(numberimage == null){
			 numberimage = UICreate.create<NumberImage>(gameObject,-100,1);
			numberimage.prefix = "a";
			numberimage.setNum(_time);
		}
		if ( bg == null)
		{

			bg = UICreate.createSimpleBg(gameObject.gameObject,_url, 25, 0, _width, _height);

			bg.setLocation(25,0,0.1f);
		}
		isCreate = true;
	}


	/// <summary>
	/// Until Start has run, isCreate is false and only the stored fields matter, because initUI
	/// reads them later.
	/// </summary>
	public void setData(int time,string url,int width ,int height, bool isCountSelf = true)
	{
		this._time = time;
		this._width = width;
		this._height = height;
		this._url = url;
		if(isCountSelf){
			FrameTimerManager.getTimer("default").add(1,0,onTimer);
		}else{
			if(numberimage!=null){
			numberimage.setNum(time);
				if(time>=100){
					bg.setLocation(25,0,0.1f);
				}
				else{
					bg.setLocation(0,0,0.1f);
				}
				if(time==1){
					numberimage.gameObject.SetActive(false);
					bg.gameObject.SetActive(false);
				}
			}
		}
		if(!isCreate)
			return;
		bg.Url = url;
		bg.setSize(width,height);
			// Values of 100 and up shift the background 25 units right: 120 gives x 25, while 99
			// gives x 0.
			if(time>=100){
				bg.setLocation(25,0,0.1f);
			}
			else{
				bg.setLocation(0,0,0.1f);
			}
		numberimage.setNum(time);
		

	}
	
	private void onTimer(){
		_time--;

		// The countdown ends one tick after it shows 0. From 0 the decrement gives -1, which is
		// clamped, the timer is unregistered and the alert disposes itself.
		if(_time<0)
		{
			_time = 0 ;
			FrameTimerManager.getTimer("default").remove(onTimer);
			dispose();
		}
		else if(numberimage!=null)
		{
			numberimage.setNum(_time);
			if(_time>=100){
				bg.setLocation(25,0,0.1f);
			}
			else{
				bg.setLocation(0,0,0.1f);
			}
		}
	}
	
	public void dispose()
	{
		bg = null;
		instance = null;
		FrameTimerManager.getTimer("default").remove(onTimer);
		if (gameObject != null)
			Destroy(gameObject);
	}
}
