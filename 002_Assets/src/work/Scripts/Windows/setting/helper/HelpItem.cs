/*
 * A list cell for one HelpVo. createChildren builds the background, name strip, labels, go button
 * and five star sprites. setData fills in the name and lights the first starNum stars. The go
 * button calls onOpenSource, which closes windows, checks the player's level and then opens a
 * target chosen by parsing vo.Source. clean releases the star sprites and drops the references it
 * holds.
 */
using System.Collections.Generic;
using UnityEngine;
namespace AssemblyCSharp
{
	public class HelpItem:DragListCell
	{
		
		public UISprite cellBg;
		private UISprite nameBg;
		public Button goBtn;
		public HelpVo vo;		
		public List<UIAtlasSimpleBg> starBgList;
		private UIAtlasSimpleBg star;
		private UILabel itemName;
		private UILabel recommendLabel;
		
		
		
		protected override void createChildren(){
			if(starBgList==null){
				starBgList=new List<UIAtlasSimpleBg>();
			}
			if(cellBg==null){
				cellBg=UICreate.createUISprite(gameObject,"defaultBaseboard6" ,374,-40);
				cellBg.SetDimensions(756,85);
				cellBg.depth=0;
				cellBg.name="cellBg";
			}
			if(nameBg==null){
				nameBg=UICreate.createUISprite(gameObject,"task_bg" ,300,-15);
				nameBg.SetDimensions(605,30);
				nameBg.depth=1;
				nameBg.alpha=0.5f;
				nameBg.name="nameBg";
			}
			if(recommendLabel==null){
				recommendLabel=UICreate.createBlackLabel(gameObject,LanUtil.getValue(107114),20,-55,100,30);
				recommendLabel.fontSize=20;
				recommendLabel.depth=2;
			}
			if(itemName==null){
				itemName=UICreate.createLabel(gameObject,"",20,-15 ,100,30);
				itemName.fontSize=22;
				itemName.depth=2;
				itemName.name="itemName";
			}
			if(goBtn==null){
				goBtn=UICreate.createButton(gameObject,LanUtil.getValue(107115) ,665,-40 ,154, 56);
				goBtn.setDepth(1);
				goBtn.onClick=onOpenSource;
				goBtn.name="goBtn";
			}
			// Five star sprites at x = 250 + i*50, from 250 to 450; setData indexes starBgList[0]
			// to [4].
			for (int i=0;i<5;i++) {
				star=UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("setting","HelperStart"),250+i*50 ,-55,35, 34);
				star.setDepth(1);
				starBgList.Add(star);
			}
			base.createChildren();
		}
		
		
		protected override void setData (object data)
		{
			vo=data as HelpVo;	
			itemName.text=vo.name;		
			for (int i=0;i<5;i++) {					
				// starNum 3 lights stars 0 to 2 and darkens 3 and 4; values of 5 or more light all
				// five, and 0 or less lights none.
				if(i<vo.starNum){
					starBgList[i].Url=UrlManager.ModuleAtlasPath("setting","HelperStart");
				}
				else
				{
					starBgList[i].Url=UrlManager.ModuleAtlasPath("setting","blackStart");
				}
			}	
		}
		
		/// <summary>
		/// Calls Clean on each star, destroys its component and empties the list, and nulls the
		/// background and button fields.
		/// </summary>
		public override void clean ()
		{
			base.clean ();
			if(cellBg!=null){	
				cellBg=null;					
			}							
			if(star!=null){
				star.Clean();
				star=null;
			}
			if(starBgList!=null&&starBgList.Count>0){
				UIAtlasSimpleBg tmpStar;
				int len=starBgList.Count;
				for(int i=0;i<len;i++)
				{
					tmpStar = starBgList[i];
					tmpStar.Clean();
					UnityEngine.Object.Destroy(tmpStar);
					tmpStar = null;
				}						
				starBgList.Clear();
			}					
			if(goBtn!=null)goBtn=null;
		}

		public void onOpenSource(GameObject go)
		{
            if (vo == null)
                return;
            // Windows are closed before the level check, so a rejected click still closes them and
            // then shows alert 34.
            if (!GlobalVar.player.isDead)
				NewBieUtil.closeAllWin();	
			if(vo.level_limit>PlayerData.getInstance().data.lvl){
				OperateAlert.getInstance().show(LanUtil.getValue(34));
				return;
			}
			// These two sources do not open a window; they set VIPPanel.isHelper and request task
			// state through notifications.
			if(vo.Source=="loopTaskWindow"){//循环任务
				VIPPanel.isHelper=true;
				AppFacade.getInstance().SendNotification("sLoopTaskState");
				return;				
			}
			else if(vo.Source=="chooseTaskWindow")//试炼任务
			{
				VIPPanel.isHelper=true;
				AppFacade.getInstance().SendNotification("sTrialTaskInfo");
				return;
			}
			string str1;
			string str2;
			// Sources of the form "prefix_suffix" are split on '_', and only the first two pieces
			// are used; for example, "activity_12" gives str2 "activity" and str1 "12".
			if(vo.Source.Split('_').Length>1){
				str1=vo.Source.Split('_')[1];
				str2=vo.Source.Split('_')[0];
				// Activity ids are stored in ActivityWindow.activityId, and then the code falls
				// through to the generic open of the "activity" module below.
				if(str2=="activity"){//活动
					ActivityWindow.activityId=int.Parse(str1);					
				}
				else if(str2=="fuBenList"){//副本
					// The dungeon id is selected, but the open-function check uses that id string
					// rather than the "fuBenList" prefix.
					FuBenListWindow.SelectFuBenId =int.Parse(str1);
					if(MainWinUtil.IsOpenedFunction(str1))
					{
						AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam(str2,0,0, null , null));	
						AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SettingWindow",-1 , 2,null , null));	
					}
					return;
				}
				else if(str2=="Mall"){//商城
					// Mall opens with str1 as its extra argument and no open-function check.
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam(str2,0,0, null , str1));
					return;
				}
				// Generic case: opens the module named by the prefix, passing the suffix, but only
				// if that function is opened; a second menuOpen is then sent for SettingWindow.
				if(MainWinUtil.IsOpenedFunction(str2))
				{
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam(str2,0,0, null , str1));	
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SettingWindow",-1 , 2,null , null));	
				}
			}
			else
			{			
				// Without an underscore, Source itself is the module name.
				if(MainWinUtil.IsOpenedFunction(vo.Source))
				{				
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam(vo.Source,0,0, null , null));	
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SettingWindow",-1 , 2,null , null));	
				}
			}
		}
		
	}
}
