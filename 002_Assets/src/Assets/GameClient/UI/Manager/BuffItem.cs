/*
 * Builds one row of a buff list and keeps its countdown current. Start creates the background,
 * icon, name, countdown, description and stack-count widgets, then loads the "buff" config and
 * replays any BuffVo stored before it ran. Because of this, setData can be called before or after
 * Start. setData stores the vo and fills the widgets only when they exist. Update rewrites the
 * countdown label from the vo's end time every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

namespace AssemblyCSharp
{
	public class BuffItem:MonoBehaviour
	{
		private Image image;
		private UILabel nameLbl;
		private UILabel timeLbl;
		private UILabel contentLbl;
		private UILabel countLbl;
		private Dictionary<string,object> config;
		private BuffVo vo;
		private void Start(){
			//创建背景
			UISprite backBg = UICreate.createUISprite(gameObject, "tips",0, 0, null, null);
			backBg.SetDimensions(305, 75);

			//创建icon 
			image = UICreate.createImage(gameObject, null, -118, 5, 40, 40);
			//创建名称
			nameLbl = UICreate.createLabel (gameObject, "nameLbl", -90, 20, 100, 20, 18);
			nameLbl.color = new Color (65f/255f, 255f/255f, 0);
			//创建倒计时
			timeLbl = UICreate.createLabel (gameObject, "label", 0, 0, 100, 30, 20);
			timeLbl.color = new Color (65f/255f, 255f/255f, 0);
			timeLbl.pivot = UIWidget.Pivot.Right;
			timeLbl.fontSize = 18;
			timeLbl.transform.localPosition = new Vector3(147, 20);
			//创建内容
			contentLbl = UICreate.createLabel (gameObject, "label", 0, 0, 100, 30, 20);
			contentLbl.pivot = UIWidget.Pivot.TopLeft;
			contentLbl.transform.localPosition = new Vector3(-90, 3);
			contentLbl.fontSize = 16;
			contentLbl.overflowMethod = UILabel.Overflow.ResizeHeight;
			contentLbl.SetDimensions (235, 35);
			//创建次数 
			countLbl = UICreate.createLabel (gameObject, "label", 0, 0, 100, 30, 20);
			countLbl.pivot = UIWidget.Pivot.Right;
			countLbl.fontSize = 16;
			countLbl.transform.localPosition = new Vector3(-100, -5);
			config = ConfigManager.getInstance().getMiniJson("buff") as  Dictionary<string,object>;
			if (vo != null) {
				setData (vo);
			}
		}
		/// <summary>
		/// Keeps the vo even when the labels do not exist yet, so Start can apply it later.
		/// </summary>
		public void setData(BuffVo vo){
			this.vo = vo;
			if(nameLbl==null)
				return;
			nameLbl.text = vo.name;
			string words="";
			// Up to four args are substituted into the content format. For example, content
			// "Attack +{0}" with args [10] gives "Attack +10". With five or more args, words stays
			// empty.
			switch(vo.args.Count){
			case 0:
				words=vo.content;
				break;
			case 1:
				words=string.Format(vo.content,vo.args[0]);
				break;
			case 2:
				words=string.Format(vo.content,vo.args[0],vo.args[1]);
				break;
			case 3:
				words=string.Format(vo.content,vo.args[0],vo.args[1],vo.args[2]);
				break;
			case 4:
				words=string.Format(vo.content,vo.args[0],vo.args[1],vo.args[2],vo.args[3]);
				break;
			}
			contentLbl.text = words;
			// A stack count shows only above 1, so a single stack leaves the label blank.
			if (vo.count>1)
			{
				countLbl.text=vo.count.ToString();
			}else{
				countLbl.text="";
			}
			image.Url = UrlManager.GetImagesPath(LanUtil.StringProfile("buff/", vo.pic+".png"));

		}
		private void Update(){
			// An endTime of -1 shows a fixed language text instead of a countdown.
			if (vo.endTime==-1)
			{
				timeLbl.text=  LanUtil.getValue(310074);
			}else{
				// Dividing by 1000 turns the millisecond gap into whole seconds, so 65500 ms left
				// gives 65. Once the gap is negative, the label keeps the last text it showed.
				int time = (int)((vo.endTime - TimeUtil.getNowTick()) / 1000);
				if (time<0){
					return;
				}
				string words;
				words = DateUtil.MsToStr(time, true);
				timeLbl.text = words;
			}
		}
		
	}
}
