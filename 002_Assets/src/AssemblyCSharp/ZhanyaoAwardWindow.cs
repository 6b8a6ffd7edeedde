/*
 * Shows star-count rewards for a set of chapters. Chapter buttons are built when the chapter count
 * arrives. Selecting a chapter stores selectPiece and requests its star info; the reply fills the
 * star label, the progress bar and the four star icons, then selects the first star. Each star
 * stands for a threshold of 12, 24, 36 or 48. Clicking a star lists its four rewards from the
 * zhanyao_fuben config and enables the claim button once that threshold is reached. Claiming sends
 * sGetZhanyaoAward, and the result triggers a fresh info request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

namespace AssemblyCSharp
{

	public class ZhanyaoAwardWindow : Window
	{
		private ZhanyaoAwarMediator mediator;
		private ProgressBar energyBar;
		private UILabel lblLvl;
		private Button btnAward;
		private GameObject gameAward;
		private List<Button> btnList=new List<Button>();
		private List<UIAtlasSimpleBg> starList=new List<UIAtlasSimpleBg>();
		private string[] btnLabels=new string[]{"102337","102338","102339","102340","102341"};
		/// <summary>
		/// selectIndex stays -1 until a star is clicked. selectPiece is the 1-based chapter index,
		/// or 0 before any chapter is chosen.
		/// </summary>
		private int selectIndex = -1;
		private int selectPiece=0;
		protected override void OnStart()
		{
			setSize(490,480);
			mediator = new ZhanyaoAwarMediator("ZhanyaoAwarMediator",this);
			AppFacade.getInstance().RegisterMediator(mediator);
			// The mediator is registered before sFubenChapter is sent, so a chapter count
			// delivered as rFubenChapter reaches showChapter.
			AppFacade.getInstance().SendNotification("sFubenChapter");
			initUI();
		}
		
		private void initUI()
		{
			setBGStyle("cellbg1");

			UISprite defaultLine1 = UICreate.createUISprite(content, "defaultBaseboard2", 245, -167);
			defaultLine1.SetDimensions(466, 410);

			UISprite defaultLine2 = UICreate.createUISprite(content, "defaultBaseboard6", 245, -283);
			defaultLine2.SetDimensions(440, 150);
			
			UIAtlasSimpleBg starBg1 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenAward","bg1"), 243, -45, 1, 1);
			starBg1.depth=1;
			UIAtlasSimpleBg starBg2 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenAward","bg2"), 250, -124, 1, 1);
			starBg2.depth=1;
			UIAtlasSimpleBg starBg3 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenAward","bg3"), 252, -232, 1, 1);
			starBg3.depth=1;
			btnAward = UICreate.createButton(content, LanUtil.getValue(110314), 252, -397, 104, 47, 28);
			btnAward.onClick = onAward;

			lblLvl = UICreate.createColorLabel(content, "", 269, -127, 100, 30, 20);
			lblLvl.fontSize = 22 ;
			
			energyBar = UICreate.createProgressBar(content);
			energyBar.name = "energyBar";
			energyBar.setSize(410, 28);
			energyBar.setLocation(39, -163);
			energyBar.styleName = "ProgressBarGreen";
			// 48 matches the highest of the four star thresholds, (3+1)*12.
			energyBar.setMax(48);
			energyBar.setValue(0);

			for (int i = 0; i < 4; i++)
			{
				// Places the stars at x = 140, 235, 330 and 425; icon i stands for threshold
				// (i+1)*12. Each gets a hidden star effect as child 0, which awardInfo shows once
				// that reward has been drawn.
				UIAtlasSimpleBg dot = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("fubenAward","star2"), 140 + i * 95, -161,40,34,0);
				dot.depth=3;

				UICreate.createEffect(dot.gameObject, UrlManager.ModelPath("GUI_BX_stars","effects"),0,0,0,null,true).gameObject.SetActive(false);
				
				BoxCollider collider = dot.gameObject.AddComponent<BoxCollider>();
				collider.size = new Vector3(50, 40, 0);
				
				UIEventListener listener = UIEventListener.Get(dot.gameObject) ;
				listener.onClick = onClick;
				starList.Add(dot);
			}
		}
		
		private void initButtonStyle()
		{
			int btnCount = btnList.Count;
			for(int i = 0; i < btnCount; i++)
			{
				Button btn=btnList[i];
				btn.label.transform.localPosition=new Vector3(5,-3,0);
			}
		}

		/// <summary>
		/// The sprite star1 marks a drawn reward, so the button is disabled with its own caption.
		/// Otherwise the threshold is compared with lblLvl; int.Parse accepts the leading space
		/// awardInfo adds below 10. For example, star index 2 needs 36, so a total of 30 disables
		/// the button and 40 enables it.
		/// </summary>
		private void onClick(GameObject g)
		{
			selectIndex = starList.IndexOf(g.GetComponent<UIAtlasSimpleBg>());
			if(g.GetComponent<UIAtlasSimpleBg>().spriteName=="star1")
			{
				btnAward.enable=false;
				btnAward.setText(LanUtil.getValue(110315));
			}
			else
			{
				string strLvl=lblLvl.text;
				if((selectIndex+1)*12>int.Parse(strLvl))
				{
					btnAward.setText(LanUtil.getValue(110314));
					btnAward.enable=false;
				}
				else
				{
					btnAward.enable=true;
					btnAward.setText(LanUtil.getValue(110314));
				}
			}
			// The previous reward row is destroyed, so only one row of four reward icons exists at
			// a time.
			if(gameAward!=null)
			{
				UnityEngine.Object.Destroy(gameAward);
				gameAward=null;
			}
			object json=ConfigManager.getInstance().getMiniJson("zhanyao_fuben");
			gameAward = UICreate.createGameObject(content, 111, -305);
			for(int i=0;i<4;i++)
			{
				ToolImage image=UICreate.create<ToolImage>(gameAward,i*90,0,0);
				image.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
				image.cellType=PackConfig.cellClickType.DEFAULT;
				image.setPackImageDepth(3);
				ToolVO tool=new ToolVO();
				// Example key: chapter 1 and star index 0 give "star_award.1.12.i.0". Field 0 is
				// passed to MoreUtil.PackVo, field 1 is the count and field 2 is the bind value.
				tool=MoreUtil.PackVo(JsonUtil.getString(json,"star_award."+selectPiece+"."+((selectIndex+1)*12)+"."+i+".0"));
				tool.counts=JsonUtil.getInt(json,"star_award."+selectPiece+"."+((selectIndex+1)*12)+"."+i+".1");
				tool.bind=JsonUtil.getInt(json,"star_award."+selectPiece+"."+((selectIndex+1)*12)+"."+i+".2");
				image.Value=tool;
			}
			for(int i=0;i<starList.Count;i++)
			{
				if(starList[i].gameObject==g)
				{
					starList[i].transform.localScale=new Vector3(1.2f,1.2f,1.0f);
				}
				else
				{
					starList[i].transform.localScale=Vector3.one;
				}
			}
		}
		
		/// <summary>
		/// Does not use the selected star. It walks the stars in order and claims the first one
		/// still showing star2 whose threshold has been reached. It sends the chapter and
		/// threshold, for example [1, 24].
		/// </summary>
		private void onAward(GameObject g)
		{
			foreach(UIAtlasSimpleBg star in starList)
			{
				int index=starList.IndexOf(star);
				if(star.spriteName=="star2" && (index + 1) * 12<=int.Parse(lblLvl.text))
				{
					List<int> sendData = new List<int>();
					sendData.Add(selectPiece);
					sendData.Add((index+1)*12);
					AppFacade.getInstance().SendNotification("sGetZhanyaoAward",sendData);
					break;
				}
			}
		}
		
		/// <summary>
		/// max must not exceed the five label keys in btnLabels. Label offsets are applied one
		/// timer tick later by initButtonStyle, after the buttons exist.
		/// </summary>
		public void showChapter(int max)
		{
			for(int i = 0; i < max; i++)
			{
				Button btn = UICreate.createButton(content, LanUtil.getValue(btnLabels[i]), -38, -2 - i * 80, 80, 70, 28);
				btn.effectStyle(UILabel.Effect.None, Color.black);
				btn.styleName = "ButtonSwitch";
				btn.groupName = "zhaoyaoAward";
				btn.labelColor = Color.black;
				btn.onClick = onSelected;
				btnList.Add(btn);
			}
			FrameTimerManager.getInstance().add(1, 1, initButtonStyle);
		}
		
		/// <summary>
		/// Widens the chosen button to 115 and moves it to x -51, and resets the others to 80 at
		/// -38. It then calls onSelected, which now sees the button as selected and loads that
		/// chapter.
		/// </summary>
		public void setSelected(int index)
		{
			btnList[index].Selected = true;
			btnList [index].setSize(115, 70);
			btnList [index].FontSize = 28;
			btnList[index].setLocation(-51, (int)btnList[index].gameObject.transform.localPosition.y, -10);
			for(int i = 0; i < btnList.Count; i++)
			{
				if(i != index)
				{
					btnList[i].Selected = false;
					btnList [i].setSize(80, 70);
					btnList [i].FontSize = 24;
					btnList[i].setLocation(-38, (int)btnList[i].gameObject.transform.localPosition.y, -10);
				}
			}
			
			onSelected(btnList[index].gameObject);
		}
		
		/// <summary>
		/// A click on an unselected button goes through setSelected, which calls back here with the
		/// button now selected. The selected branch stores the 1-based chapter and requests its
		/// info. It resets every star to star2 until the reply marks the drawn ones.
		/// </summary>
		private void onSelected(GameObject g)
		{
			Button btn = g.GetComponent<Button>();
			if(!btn.Selected)
			{
				setSelected(btnList.IndexOf(btn));
			}
			else
			{
				selectPiece=btnList.IndexOf(btn)+1;
				AppFacade.getInstance().SendNotification("sZhayaoAwardInfo", btnList.IndexOf(btn) + 1);
				foreach(UIAtlasSimpleBg star in starList)
				{
					star.spriteName="star2";
					star.MakePixelPerfect();
				}
			}
		}
		
		public void awardResult()
		{
			// After a claim, the info for the current chapter is requested again so drawn stars
			// and the total are refreshed.
			AppFacade.getInstance().SendNotification("sZhayaoAwardInfo", selectPiece);
		}
		
		/// <summary>
		/// Stars whose threshold appears in drawed_star become star1 and show their effect; for
		/// example, drawed_star [12, 36] marks icons 0 and 2. The method ends by selecting the
		/// first star, which refreshes the claim button and the reward row.
		/// </summary>
		public void awardInfo(Proto.Proto50400933 data)
		{
			if(data.total_star<10)
				lblLvl.text=" "+data.total_star;
			else
				lblLvl.text=data.total_star+"";
			energyBar.setValue(data.total_star);
			energyBar.setText("");
			for (int i = 0; i < data.drawed_star.Count; i++)
			{
				foreach(UIAtlasSimpleBg star in starList)
				{
					if((starList.IndexOf(star) + 1) * 12==data.drawed_star[i])
					{
						star.spriteName="star1";
						star.MakePixelPerfect();
						star.transform.GetChild(0).gameObject.SetActive(true);
					}
				}
			}
			onClick(starList[0].gameObject);
		}
		
		public override void show()
		{
			base.show();
			// mediator is created only in OnStart, so on later shows it is registered again and
			// the chapter count is requested again.
			if (mediator != null)
			{
				AppFacade.getInstance().RegisterMediator(mediator);
				AppFacade.getInstance().SendNotification("sFubenChapter");
			}
		}
		
		public override void destroy()
		{
			base.destroy();
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAward","uiatlas"));
			AppFacade.getInstance().RemoveMediator(ZhanyaoAwarMediator.NAME);
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenZhanYao", 0, 0, null, null));
		}
		
	}
}
