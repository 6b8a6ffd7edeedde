/*
 * Floating tip panel for a faction protect event, kept as one shared instance that getInstance
 * creates on the main UI. Callers may call setData right after getInstance, before Start has run.
 * In that case the values are kept in the _str fields and initUI reapplies them once the labels
 * exist. While shown, a one-second repeating invoke counts the remaining seconds down and
 * refreshes the time label. destroy stops that timer, clears the static instance and the isShow
 * flag, and destroys the GameObject, so the next getInstance builds a fresh panel.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class FactionProtectTipPanel:MonoBehaviour
	{
		/// <summary>
		/// Static flag shared by every instance: setData sets it and destroy clears it, and destroy
		/// does nothing while it is false.
		/// </summary>
		public static bool isShow=false;
		private static FactionProtectTipPanel instance;
		/// <summary>
		/// Remaining seconds, decremented by onTimeFrame; _str2 to _str4 keep the last name, value
		/// and mode so initUI can reapply them.
		/// </summary>
		private int _str1=0;
		private string _str2="";
		private string _str3="";
		private int _str4=0;

		private UILabel timeTxt;
		private UILabel boTxt;
		private UILabel monsterTxt;
		private UILabel tipLabel;
		private UISprite bg;
		private UILabel type;

		public FactionProtectTipPanel ()
		{
		}

		public static FactionProtectTipPanel getInstance(){
			if (instance == null)
			{
				instance = UICreate.create<FactionProtectTipPanel> (DataUtils.getMainUIGo, 25, 396, 0);
				instance.gameObject.name="FactionProtectTipPanel";
			}
			return instance;
		}

		private void Start()
		{
			initUI ();
		}

		private void initUI()
		{
			this.gameObject.transform.localScale=new Vector3(1f,1f,1f);

			bg=UICreate.createUISprite(this.gameObject,"Set_danxuanbg",0,0);
			bg.transform.localScale=new Vector3(300f,140f,0);
			bg.transform.localPosition=new Vector3(190f,-145f,2f);

			if(timeTxt==null)
			{
				timeTxt=UICreate.createLabel(this.gameObject,"label",0,0,100,30,20);
				timeTxt.depth=NGUITools.CalculateNextDepth(this.gameObject);
				timeTxt.name="timeTxt";
				timeTxt.transform.localPosition=new Vector3(74,-103,0);
				timeTxt.text="";
				timeTxt.color=Color.white;
			}
			
			if(boTxt==null)
			{
				boTxt=UICreate.createLabel(this.gameObject,"label",0,0,100,30,20);
				boTxt.depth=NGUITools.CalculateNextDepth(this.gameObject);
				boTxt.name="boTxt";
				boTxt.transform.localPosition=new Vector3(74,-130,0);
				boTxt.text="";
				boTxt.color=Color.white;
			}
			
			if(monsterTxt==null)
			{
				monsterTxt=UICreate.createLabel(this.gameObject,"label",0,0,100,30,20);
				monsterTxt.depth=NGUITools.CalculateNextDepth(this.gameObject);
				monsterTxt.name="monsterTxt";
				monsterTxt.transform.localPosition=new Vector3(74,-158,0);
				monsterTxt.text="";
				monsterTxt.color=Color.white;
			}

			if(tipLabel==null)
			{
				tipLabel=UICreate.createLabel(this.gameObject,"label",0,0,100,30,20);
				tipLabel.depth=NGUITools.CalculateNextDepth(this.gameObject);
				tipLabel.name="tipLabel";
				tipLabel.transform.localPosition=new Vector3(42,-203,0);
				tipLabel.text=LanUtil.getValue("104805");
				tipLabel.color=Color.red;
			}

			if(type==null)
			{
				type=UICreate.createLabel(this.gameObject,"label",0,0,100,30,20);
				type.depth=NGUITools.CalculateNextDepth(this.gameObject);
				type.name="type";
				type.transform.localPosition=new Vector3(74,-182,0);
				type.text="";
				type.color=Color.white;
			}
			// Reapplies any data passed to setData before Start, when every label was still null
			// and each label update was skipped.
			setData(_str1,_str2,_str3,_str4);
		}

		public void setData(int indexStr,string nameStr,string valueStr,int mode)
		{
			isShow=true;

			_str1=indexStr;
			_str2=nameStr;
			_str3=valueStr;
			_str4=mode;

			if(type!=null)
			{
				type.text=string.Format(LanUtil.getValue("110561"),getValue(mode));
			}

			if(timeTxt!=null)
			{
				timeTxt.text=string.Format(LanUtil.getValue("104806"),TimeTransform.getInstance().transSeconds5(_str1));
				// Cancelling first keeps repeated setData calls from stacking several one-second
				// timers on the same countdown.
				this.CancelInvoke ("onTimeFrame");
				this.InvokeRepeating ("onTimeFrame",1,1);
			}

			if(boTxt!=null)
			{
				boTxt.text=string.Format(LanUtil.getValue("104807"),nameStr);
			}
			
			if(monsterTxt!=null)
			{
				monsterTxt.text=string.Format(LanUtil.getValue("104808"),valueStr);
			}
		}

		/// <summary>
		/// Maps mode 0, 1 and 2 to their localized names; any other mode yields an empty string.
		/// </summary>
		private string getValue(int i)
		{
			string str="";
			switch(i)
			{
			case 0:
				str=LanUtil.getValue(110253);
				break;
			case 1:
				str=LanUtil.getValue(110254);
				break;
			case 2:
				str=LanUtil.getValue(110255);
				break;
			}
			return str;
		}

		private void onTimeFrame()
		{
			_str1--;
			// Clamps at zero: starting from 2, the label shows 1, then 0, and stays at 0 on every
			// later tick while the timer keeps running.
			if(_str1<=0)
			{
				_str1=0;
			}
			timeTxt.text=string.Format(LanUtil.getValue("104806"),TimeTransform.getInstance().transSeconds5(_str1));
		}

		public void setLocation(float x,float y,float z=0)
		{
			this.gameObject.transform.localPosition=new Vector3(x,y,z);
		}
	
		public void destroy()
		{
			if(!isShow)
			{
				return;
			}
			this.CancelInvoke("onTimeFrame");

			isShow=false;

			if(bg!=null)
			{
				bg=null;
			}

			instance=null;
			Destroy (this.gameObject);
		}
	}
}
