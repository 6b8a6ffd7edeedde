/*
 * Self-removing countdown display. initCounDown stores the seconds and builds a board with a
 * label. Update calls countDown once per accumulated second, and countDown lowers the count and
 * rewrites the label until it reaches zero, then destroys the whole GameObject.
 */
using UnityEngine;


 public class GameCopyConductCountDown : MonoBehaviour {
	private int overSeconds = 0;
	private UILabel overTimeLabel;
	private float oneSecond = 0;
	private UISprite overTimeBG;

	public  void initCounDown(int time){
		overSeconds = time;

		overTimeBG = UICreate.createUISprite(gameObject,"board10", 568 , -140f ,null,null );
		overTimeBG.transform.parent = gameObject.transform;
		overTimeBG.SetDimensions(270,45);
		overTimeBG.name = "overTimeBG";
		
		overTimeLabel =UICreate.createLabelType(overTimeBG.gameObject, LanUtil.getValue(LanUtil.getValue(310415) +"[ff7800]"+ DateUtil.MsToStr(overSeconds,true) + "[-]"), 101, 0 , 0, 1 ,1 , 20 );
	}

	public void resetTime(int time){
		overSeconds = time;
	}

	public void countDown(){
		if(overSeconds > 0){
			overSeconds--;
			overTimeBG.gameObject.SetActive(true);
			overTimeLabel.text =LanUtil.getValue(LanUtil.getValue(310416)) + "[ff7800]" + DateUtil.MsToStr(overSeconds, true) + "[-]";
		}else{
			// E.g. starting at 3, the ticks show 2, 1 and 0, and the fourth tick destroys the
			// object. Without an initCounDown call the count is 0, so the first tick destroys it.
			Destroy(gameObject);
		}
	}

	void Start () {}
	
	// Update is called once per frame
	void Update () {
		oneSecond += Time.deltaTime;
		if(oneSecond >= 1){
			countDown();
			oneSecond--;
		}
	}
}
