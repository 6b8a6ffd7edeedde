/*
 * Builds and runs a pet growth window. It shows a scrollable list of pets from the pet config, a
 * skill grid for the selected pet, star, attack and essence readouts, three action buttons and a
 * rotatable 3D model. OnStart registers a mediator and calls OnInitUI, which creates the widgets;
 * Initshowdata then fills them for a chosen pet id by comparing that pet's configured grade with
 * MountAndPetDataCenter.MWServerData. refreshList loads the model asynchronously, drops stale
 * loads with a sequence counter, and LoadWingComplete attaches per-point effects through
 * loadMountEffect. Update lets a mouse drag or touch swipe rotate the model once RayHit has found
 * it under the pointer.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;


public class PetGrowUpPanel: Window{

		UILabel ModelNameTxt;
		/// <summary>
		/// Three localized strings, looked up once when the component is constructed rather than on
		/// each refresh.
		/// </summary>
		string[] baseKeys = {LanUtil.getValue(264023),LanUtil.getValue(264024),LanUtil.getValue(264025)};
		GameObject MWskilllist;
		GameObject MWskillGrid;
		StyleProgressBar progressBar;
		Button DevourBtn;
		string NowMWConfigid;
		UIEffect Effect1;
		UILabel PropertyText;
		
		DragList dragList;
		List<object> skilllist;
		DragList MWdragList;
		List<object>  MWlist;
		string petModelid;
		/// <summary>
		/// Incremented on every refreshList; a finished load is applied only if its captured value
		/// still equals this counter, so a model that finishes loading late for an earlier pet is
		/// ignored.
		/// </summary>
		int petModelLoadSeq = 0;
		public GameObject petModel = null;
		/// <summary>
		/// Set by RayHit when a press lands on the model; Update rotates only while it is true.
		/// </summary>
		private bool isHitMounter = false;
		/// <summary>
		/// Assigned in OnStart together with _instance, so both refer to the same panel.
		/// </summary>
		public static PetGrowUpPanel instance;
		UILabel MaxstarMes;
		/// <summary>
		/// Maximum star count shown in the text for pets below the current grade; set to 10 in
		/// OnStart.
		/// </summary>
		int defaultMaxstar;
		UISprite jt1;
		UISprite jt2;
		UIAtlasImage t1;
		UISprite yiwen;
		UILabel Info;
		UILabel GrowUpMes;
		UILabel UpLevelMeslabel;
		string Curid;
		Button ChangeBtn;
		Button GrowUpBtn;
		/// <summary>
		/// Applied to the model when LoadWingComplete finishes; HidepetModel changes only a model
		/// that has already loaded.
		/// </summary>
		public bool isshowmodel;
		/// <summary>
		/// The mediator is registered before OnInitUI builds the widgets, so the widget fields are
		/// still null at the moment of registration.
		/// </summary>
		protected override void OnStart (){
		
			base.OnStart();		
			cuteMediator = new PetGrowMediator(this);
			AppFacade.getInstance().RegisterMediator(cuteMediator);
			transform.name = "PetGrowUpPanel";
			instance=this;
			defaultMaxstar=10;
			isshowmodel=true;
			_instance=this;

			OnInitUI();
			
		}
		/// <summary>
		/// Chosen by Setlistshow and read by oncomplete once the list has been filled, so dragging
		/// is turned back on only after the new data is in place.
		/// </summary>
		bool iscandrag;
		/// <summary>
		/// Creates every widget once. Coordinates are panel pixels with y growing negative
		/// downward. Initshowdata expects all the fields assigned here to be non-null.
		/// </summary>
		void OnInitUI()
		{
			setSize(864,540);
			
			GameObject btnlist = new GameObject();
			buttonList = btnlist.AddComponent<LuaButtonList>();
			btnlist.name="ButtonList";
			btnlist.layer = content.layer;
			btnlist.transform.parent = content.transform;
			
			buttonList.setType(34,"PetGrowUpPanel","ButtonSwitch");
			
			UISprite window_board=UICreate.createUISprite(gameObject,"window_board",431,-303);
			window_board.SetDimensions(818,440);
			
			UISprite window_jiange=UICreate.createUISprite(gameObject,"window_jiange",540,-303);
			window_jiange.SetDimensions(20,440);
			
			UISprite board1=UICreate.createUISprite(gameObject,"tab_juanzhou",500,-188);
			board1.SetDimensions(85,197);
			
			ModelNameTxt=UICreate.createLabelType(board1.gameObject,LanUtil.getValue(264026),125026,-13,3,30,136,20);
			
			UISprite board2=UICreate.createUISprite(gameObject,"board1",116,-494,null,null);
			board2.SetDimensions(188,60);
			board2.depth=3;
		
			Image _bg_3 = UICreate.createImage(gameObject,UrlManager.GetImagesPath("bg/bgdb_3.png"),362,-447,292,73);
			_bg_3.setGray(false);
			_bg_3.enable = false;
			_bg_3.setDepth(-1);
			
			Image _bg_4 = UICreate.createImage(gameObject,UrlManager.GetImagesPath("bg/bgdb_4.png"),355,-276,436,414);
			_bg_4.setEnable(false);
			_bg_4.setGray(false);
			_bg_4.setDepth(-1);
			
			MaxstarMes=UICreate.createLabelType(gameObject,"",101020,561,-165,1,1, 20);
			MaxstarMes.pivot=UIWidget.Pivot.TopLeft;
			MaxstarMes.spacingY=10;
			MaxstarMes.effectStyle = UILabel.Effect.None;
			
			GrowUpMes=UICreate.createLabelType(gameObject,LanUtil.getValue(264027),107024,705,-175,1,1,20);
			// Holds the five-label star, attack and essence readout. It is hidden until
			// Initshowdata shows a pet at the current grade that still has stars left.
			textobject=UICreate.createGameObject(gameObject,557,-162,0);
			textlab1=UICreate.createLabel(textobject,"",0,0,100,30,20);
			textlab1.pivot=UIWidget.Pivot.Left;
			textlab1.overflowMethod=UILabel.Overflow.ShrinkContent;
			
			// The arrow is parented to textlab1, and textlab2 to the arrow, so Initshowdata can
			// chain their positions from each label's rendered width.
			jt1=UICreate.createUISprite(textlab1.gameObject,"jiantou",720,-166,null,null);
			jt1.pivot=UIWidget.Pivot.Left;
			jt1.SetDimensions(32,24);
			
			textlab2=UICreate.createLabel(jt1.gameObject,"",0,0,100,30,20);
			textlab2.pivot=UIWidget.Pivot.Left;
			textlab2.overflowMethod=UILabel.Overflow.ShrinkContent;
			
			textlab3=UICreate.createLabel(textobject,"",0,-31,100,30,20);
			textlab3.pivot=UIWidget.Pivot.Left;
			textlab3.overflowMethod=UILabel.Overflow.ShrinkContent;
			
			jt2=UICreate.createUISprite(textlab3.gameObject,"jiantou",720,-195,null,null);
			jt2.SetDimensions(32,24);
			jt2.pivot=UIWidget.Pivot.Left;
			
			textlab4=UICreate.createLabel(jt2.gameObject,"",0,0,100,30,20);
			textlab4.pivot=UIWidget.Pivot.Left;
			textlab4.overflowMethod=UILabel.Overflow.ShrinkContent;
			textlab5=UICreate.createLabel(textobject,"",0,-63,100,30,20);
			textlab5.pivot=UIWidget.Pivot.Left;
			textlab5.overflowMethod=UILabel.Overflow.ShrinkContent;
			
			t1=UICreate.createUIAtlasImage(textlab5.gameObject,UrlManager.ModuleAtlasPath("magicWeapon","t1"),800,-222,25,25);
			t1.setPivot(UIWidget.Pivot.Left);
			
			textobject.SetActive(false);
			Info=UICreate.createLabelType(gameObject,"",124020,44,50,222,100, 20);
			Info.pivot=UIWidget.Pivot.TopLeft;
			Info.spacingY=5;
			Info.overflowMethod = UILabel.Overflow.ResizeHeight;
			Info.transform.localPosition = new Vector3(561,-245,0);
			createTitle(gameObject,LanUtil.getValue(264028),829,-325);
			createTitle(gameObject,LanUtil.getValue(264103),829,-120);
			
		
			dragList=new DragList(gameObject,new Vector4(88,-50,270,175),DragList.Horizontal,"dragList");
			dragList.setCell<MWSkillCell>(88,88,3,3);
			dragList.setLocation(600,-390);
			dragList.setBarVisible(false);
			
		
			// One above the parent depth, so the skill cells draw over the window background.
			dragList.depth = getParentDepth()+1;
			dragList.dragable (true);
			
			CheckBox checkbox=UICreate.createCheckBox(gameObject,LanUtil.getValue(264029),50,-494);			
			checkbox.onClick +=OnCheckBoxClick;		
			checkbox.fontSize=16;
			checkbox.setLabelColor(new Color32(60,100,110,255));
			// The full list of pet ids from "allPet". It is never changed; Setlistshow builds a
			// filtered copy when one is needed.
			MWlist= JsonUtil.getMiniObject( MountEvolutionConfig.getPetConfig(),"allPet") as List<object>;
			
			MWdragList=new DragList(gameObject,new Vector4(-3,-146,200,378),DragList.Horizontal,"dragList");
			MWdragList.setCell<MWGrowupCell>(79,186,1,1);
			MWdragList.setLocation(122,-128);
			MWdragList.setBarVisible(false);
			
			MWdragList.depth = getParentDepth()+1;
			MWdragList.onComplete= oncomplete;
			MountAndPetDataCenter.index=1;
			MWdragList.setListData(MWlist);
			
			GrowUpBtn = UICreate.createButton(gameObject,LanUtil.getValue(264030),603,-556,154,56,28);
			GrowUpBtn.name="GrowUpBtn";
			GrowUpBtn.setDepth(2);
			GrowUpBtn.onClick=OnBtnClick;
			GrowUpBtn.setSize(155,55);
			GrowUpBtn.styleName="ButtonOrange";
			GrowUpBtn.effectStyle(UILabel.Effect.None,Color.white);
			GrowUpBtn.FontSize=28;
			RedPoint redpoint=UICreate.createRedPoint(GrowUpBtn.gameObject,"PetGrowUp",68,20);
			redpoint.depth=3;
			Button decomposeBtn = UICreate.createButton(gameObject,LanUtil.getValue(264031),765,-556,154,56,28);
			decomposeBtn.name="decomposeBtn";
			decomposeBtn.setDepth(2);
			decomposeBtn.onClick=OnBtnClick;
			decomposeBtn.setSize(155,55);
			decomposeBtn.styleName="ButtonOrange";
			decomposeBtn.effectStyle(UILabel.Effect.None,Color.white);
			decomposeBtn.FontSize=28;
			RedPoint redpoint1=UICreate.createRedPoint(decomposeBtn.gameObject,"PetDecompose",68,20);
			redpoint1.depth=3;
			
			ChangeBtn= UICreate.createButton(gameObject,LanUtil.getValue(264032),443,-556,154,56,28);
			ChangeBtn.name="ChangeBtn";
			ChangeBtn.setDepth(2);
			ChangeBtn.onClick=OnBtnClick;
			ChangeBtn.setSize(155,55);
			ChangeBtn.styleName="ButtonAutono";
			ChangeBtn.labelColor = new Color32(60,100,110,255);
			ChangeBtn.FontSize=28;
			ChangeBtn.effectStyle(UILabel.Effect.None,Color.white);
			
			jianbainMes=UICreate.createUISprite(gameObject,"jianbian",373,-501);
			jianbainMes.SetDimensions(311,40);
			jianbainMes.depth=4;
			UpLevelMeslabel= UICreate.createLabelType(jianbainMes.gameObject,"",101020,0,0,1,1,20);
			UpLevelMeslabel.color=new Color(1,230.0f/255,0);
			
		}
		/// <summary>
		/// Runs when MWdragList finishes taking new data. Setlistshow has already turned dragging
		/// off, so dragging comes back only when iscandrag allows it. The list then returns to its
		/// first page.
		/// </summary>
		void oncomplete(GameObject go)
		{
			if(iscandrag)
			{
				MWdragList.dragable(true);
			}
			MWdragList.jumpToPage(1,true);
		}
		/// <summary>
		/// The checkbox state both filters the list and is stored in
		/// MountAndPetDataCenter.ishidemax, so updateshowdata can apply the same filter again
		/// later.
		/// </summary>
		void OnCheckBoxClick(GameObject go)
		{
			CheckBox checkbox=go.GetComponent<CheckBox>();
			Setlistshow(checkbox.Selected);
			MountAndPetDataCenter.ishidemax=checkbox.Selected;
			 
		}
		/// <summary>
		/// When isshow is true, only pets whose configured grade is at or above the server grade
		/// are kept. Example: server grade 3 and pet grades 1 to 5 keep the pets of grades 3, 4 and
		/// 5; three entries are four or fewer, so dragging stays off. When isshow is false, the
		/// full list is shown with dragging allowed.
		/// </summary>
		void Setlistshow(bool isshow)
		{
			MWdragList.dragable(false);
			if(isshow==true)
			{
				List<object> petlist=new List<object>();
				for(int i=0;i<MWlist.Count;i++)
				{
					if(JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), MWlist[i].ToString() + ".grade") >= (int)MountAndPetDataCenter.MWServerData.grade)
					{
						petlist.Add(MWlist[i]);
					}
				}
				if(petlist.Count<=4)
				{
					iscandrag=false;
				}
				else
				{
					iscandrag=true;
				}
				MWdragList.setListData(petlist);	
			}
			else
			{
				  iscandrag=true;
				  MWdragList.setListData(MWlist);	
			}
		}
		public void updateshowdata()
		{
			// Returns quietly if OnInitUI has not yet created the list.
			if(MWdragList == null)return;
			Setlistshow(MountAndPetDataCenter.ishidemax);
		}
		/// <summary>
		/// Returns early if the UI is not built or there is no server data. Otherwise it picks one
		/// of three views. A pet below the server grade gets a max-star message. A pet at the
		/// server grade gets either the next-star readout or a breakthrough message. A pet above
		/// the server grade gets its locked description, and the model-change button is hidden.
		/// </summary>
		public void Initshowdata(string curid)
		{
			
			if(dragList==null||MountAndPetDataCenter.MWServerData==null)return;
			Curid=curid;
			ModelNameTxt.text=JsonUtil.getString(MountEvolutionConfig.getPetConfig(),curid+".name");
			refreshList(curid);
			skilllist=JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(),curid+".Skilllist") as List<object>;
			dragList.setListData(skilllist);
			
			// Resets the shared labels and buttons before the branches, so nothing from a
			// previously selected pet stays visible.
			GrowUpMes.gameObject.SetActive(false);
			MaxstarMes.text="";
			Info.text="";
			GrowUpBtn.gameObject.SetActive(true);
			ChangeBtn.gameObject.SetActive(true);
			int petgrade = JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), curid + ".grade");
			
			// The banner shows for pets at or below the current grade and is hidden for pets above
			// it.
			jianbainMes.gameObject.SetActive(petgrade<=(int)MountAndPetDataCenter.MWServerData.grade);
			if(petgrade<(int)MountAndPetDataCenter.MWServerData.grade)
			{
				textobject.SetActive(false);
				MaxstarMes.gameObject.SetActive(true);
				// Attack is read at attribute index 9 explicitly, not at the current star.
				int attck=getattck(curid,1,9);
				MaxstarMes.text=LanUtil.getValue(264033)
					+defaultMaxstar+LanUtil.getValue(264034)
					+LanUtil.getValue(264035)+attck;
				UpLevelMeslabel.text=LanUtil.getValue(264096);
			}
			else if(petgrade==(int)MountAndPetDataCenter.MWServerData.grade)
			{
				// Shows the readout only while another star remains, that is for star 8 or lower.
				// Example: at star 4, textlab1 shows 5, textlab2 shows 6 and the banner text is
				// given 9 - 4 = 5.
				if((int)MountAndPetDataCenter.MWServerData.star+1<=9)
				{
					int attck=getattck(curid,1);
					int nextattck=0;
					nextattck=getattck(curid,2);
					string ecolor="";
					// NGUI color tags: red when essence is below the maximum, green when there is
					// enough. The "[-]" in textlab5 closes the tag.
					if((int)MountAndPetDataCenter.MWServerData.essence<(int)MountAndPetDataCenter.MWServerData.maxEssence)
					{
						ecolor="[ff1400]";
					}
					else
					{
						ecolor="[41ff00]";
					}
					textobject.SetActive(true);
					MaxstarMes.gameObject.SetActive(false);
					Info.text=JsonUtil.getString(MountEvolutionConfig.getPetConfig(),curid+".Info");
					// Grades below 8 use one format string and higher grades another; both receive
					// the number of stars remaining.
					UpLevelMeslabel.text=string.Format(
						(int)MountAndPetDataCenter.MWServerData.grade<8?LanUtil.getValue(264097):LanUtil.getValue(264098),
						(9-(int)MountAndPetDataCenter.MWServerData.star));
					textlab1.text=LanUtil.getValue(264036)+((int)MountAndPetDataCenter.MWServerData.star+1)+LanUtil.getValue(264037);;		
					textlab2.text="[3c646e]"+((int)MountAndPetDataCenter.MWServerData.star+2)+LanUtil.getValue(264037);
					textlab3.text="[3c646e]"+LanUtil.getValue(264038)+attck;
					textlab4.text="[3c646e]"+nextattck;
					textlab5.text=LanUtil.getValue(264039)+ecolor+MountAndPetDataCenter.MWServerData.essence+"[-][3c646e]/"+MountAndPetDataCenter.MWServerData.maxEssence;
					// The labels use a Left pivot, so each arrow sits 3 pixels after its label's
					// rendered width and each next label sits 3 pixels after its arrow; the icon
					// sits 52 pixels after textlab5.
					jt1.transform.localPosition=new Vector3(textlab1.width+3,0,0);
					textlab2.transform.localPosition=new Vector3(jt1.width+3,0,0);
					jt2.transform.localPosition=new Vector3(textlab3.width+3,0,0);
					textlab4.transform.localPosition=new Vector3(jt2.width+3,0,0);
					t1.transform.localPosition=new Vector3(textlab5.width+52,0,0);
				}
				else
				{
					// The essence still missing. A positive value is shown as a cost; zero or
					// below shows the grade-dependent ready message instead.
					int SPcost=(int)(MountAndPetDataCenter.MWServerData.maxEssence-MountAndPetDataCenter.MWServerData.essence);
					if(SPcost>0)
					{
						
						GrowUpMes.text=LanUtil.getValue(264040)+SPcost+LanUtil.getValue(264041);
					}
					else
					{
						if(MountAndPetDataCenter.MWServerData.grade<8)
						{
							GrowUpMes.text=LanUtil.getValue(264042);
							UpLevelMeslabel.text=LanUtil.getValue(264099);
						}
						else
						{
							GrowUpMes.text=LanUtil.getValue(264095);
							UpLevelMeslabel.text=LanUtil.getValue(264100);
						}
					}
					textobject.SetActive(false);
					GrowUpMes.gameObject.SetActive(true);
				}
			}
			else
			{
				textobject.SetActive(false);
				MaxstarMes.gameObject.SetActive(true);
				MaxstarMes.text=LanUtil.getValue(264043)+JsonUtil.getString(MountEvolutionConfig.getPetConfig(),curid+".describe");
				ChangeBtn.gameObject.SetActive(false);
			}
		}
		/// <summary>
		/// Chooses an attribute index: newindex when it is nonzero, otherwise the current star for
		/// type 1 or the star plus one for any other type. It averages the pair at that index,
		/// multiplies by ratio + 1 and floors the result. Example: pair [100,105] and ratio 0.5
		/// give 102 * 1.5 = 153.
		/// </summary>
		public int getattck(string curid, int type ,int newindex=0)
		{
			int curindex=0;
			if(type==1)
			{
				curindex=newindex==0?(int)MountAndPetDataCenter.MWServerData.star:newindex;
			}
			else{
				curindex=newindex==0?(int)MountAndPetDataCenter.MWServerData.star+1:newindex;
			}
			
			int attck=0;
			List<object> attributes=JsonUtil.getMiniObject( MountEvolutionConfig.getPetConfig(),curid+".attributes") as List<object>;
			List<object> innerlist=attributes[curindex] as List<object>;
			
			// Integer division happens before the conversion to double, so the half is dropped:
			// (100 + 105) / 2 gives 102, not 102.5.
			double percent=(int.Parse( innerlist[0].ToString())+int.Parse( innerlist[1].ToString()))/2;
					
			object rate=JsonUtil.getMiniObject( MountEvolutionConfig.getPetConfig(),curid+".ratio");
			
			double drate= double.Parse(rate.ToString());
			
			attck=int.Parse(System.Math.Floor( percent*(drate+1)).ToString());	
			return attck;
		}
		
		
		public void  HidepetModel(bool isshow)
		{
			if(petModel!=null)
			{
				petModel.gameObject.SetActive(isshow);
			}
		}
		/// <summary>
		/// Dispatches on the GameObject names set in OnInitUI. With too little essence, the grow
		/// button opens item details for a fixed item id; otherwise it sends S_PET_PROMOTE.
		/// </summary>
		void OnBtnClick(GameObject go)
		{
			
			if(go.transform.name=="GrowUpBtn")
			{
				
				int petgrade = JsonUtil.getInt(MountEvolutionConfig.getPetConfig(), Curid + ".grade");
				if((int)MountAndPetDataCenter.MWServerData.essence< (int)MountAndPetDataCenter.MWServerData.maxEssence)
				{
					ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL,MoreUtil.getVoById("3250040010001"));
				}
				else{
					AppFacade.getInstance().SendNotification("S_PET_PROMOTE");
				}
				
			}
			if(go.transform.name=="decomposeBtn")
			{
							// Adds the owned count times "addexp" for each item id listed under
							// ALLPetjinghua, skipping the "0" entries. Any positive total opens
							// the PetJH module; otherwise the item detail view opens.
							List<object> ids=JsonUtil.getMiniObject( MountEvolutionConfig.getPetConfig(),"ALLPetjinghua") as List<object>;
							int cexpnum=0;
					
						for(int i=0;i<ids.Count;i++)
						{
							if(ids[i].ToString()!="0")
							{
							PackInfoVO vo=PackListUtil.getInstance().getDragInfoVO(ids[i].ToString(),true);
							cexpnum=(int)(cexpnum+vo.counts*JsonUtil.getInt64(PackConfig.getItemByID(ids[i].ToString()),"addexp"));
							
							}
							 
						}
						
							if(cexpnum>0)
							{
								AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetJH"));
							}
							else{
								ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL,MoreUtil.getVoById("3250040010001"));
							}
				
			}
			if(go.transform.name=="ChangeBtn")
			{
				// Sends the current pet's modelID with the notification.
				AppFacade.getInstance().SendNotification("schangePetShow",JsonUtil.getString(MountEvolutionConfig.getPetConfig(),Curid+".modelID"));
			}
			
		}
		
		/// <summary>
		/// Destroys any running effect first so repeated calls do not stack. DestroyEffect1 is
		/// scheduled by name through Invoke after one second, so renaming that method would leave
		/// the effect in place.
		/// </summary>
		public void Playeffe(){
			if(Effect1 != null){
				Destroy(Effect1.gameObject);
			}
			Effect1=UICreate.createEffect(gameObject,UrlManager.ModelPath("GUI_ridelevelup","effects/mainUI"),364,-354,-500,onLoadEffFinish);
			Invoke("DestroyEffect1",1);
		}
		private void onLoadEffFinish(GameObject go)
		{
			// Queue 3590 is above the model's 3495, so the effect renders after the model.
			EffectUtil.SetRenderQueue(go.transform,3590);
		}
		public void DestroyEffect1()
		{
			if(Effect1 != null)
			{
				Destroy(Effect1.gameObject);
				Effect1 = null;
			}
		}
		/// <summary>
		/// Builds a container named "di" holding a background sprite and a right-aligned title
		/// label, positioned at x, y within parent.
		/// </summary>
		GameObject createTitle(GameObject parent,string title,float x=0,float y=0)
		{
			GameObject container=UICreate.createGameObject(parent,x,y,0);
			container.name="di";
			UISprite cellbg=UICreate.createUISprite(container,"board2",-130,0,null,MyUISettings.atlas4);
			cellbg.depth=1;
			UILabel titles = UICreate.createLabelType(container,title,107028,-180,0,100,36,20);
			cellbg.SetDimensions(216,50);
			titles.alignment=NGUIText.Alignment.Right;
			
			return container;
			
		}

		/// <summary>
		/// Returns when the same pet is chosen again, so the model is not reloaded. Otherwise it
		/// destroys the old model together with its container before starting a new load.
		/// </summary>
		public void refreshList(string curid){	
			if(nowchoiceid == curid) return;
			if(petModel != null){
				Destroy(petModel);
				Destroy(petModel.transform.parent.gameObject);
				petModel = null;
			}
			nowchoiceid = curid;
			petModelid = JsonUtil.getString(MountEvolutionConfig.getPetConfig(),curid+".UImodelID");
			int seq = ++petModelLoadSeq;
			// The lambda captures this call's seq; if another refreshList runs before the load
			// finishes, the counter no longer matches and the result is ignored.
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(petModelid,"mounts"),p => { if (seq == petModelLoadSeq) LoadWingComplete(p); });
			
		}
		public string nowchoiceid;
		/// <summary>
		/// Wraps the model in a container named "Model" and scales it threefold. Its height comes
		/// from the config's UImodelY, and it is turned 180 degrees around Y. The model is named
		/// petModelid + "1" because RayHit identifies the model by that name.
		/// </summary>
		private void LoadWingComplete(LoadParam param){
			
			GameObject petModelContainer = UICreate.createGameObject (gameObject,0,0,0);
			petModelContainer.name = "Model";
			petModelContainer.AddComponent<UILabel>();
			petModel = Instantiate(param.assetbundle.Load(petModelid, typeof(GameObject))) as GameObject;
			petModel.name = petModelid + "1";
			petModel.transform.parent = petModelContainer.transform;
			petModel.transform.localScale = new Vector3( 3.0f, 3.0f, 3.0f);
			petModel.transform.localPosition= new Vector3 (370,JsonUtil.getFloat(MountEvolutionConfig.getPetConfig(),nowchoiceid+".UImodelY"),-200);
			petModel.transform.localEulerAngles = new Vector3(0f,180);
			EffectUtil.SetRenderQueue(petModel.transform,3495);
			
			//播放坐骑特效
			List<object> petPoint= JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(),petModelid+".petPoint") as List<object>;
			if(petPoint != null)
			{

				int pLen = petPoint.Count;
				List<object> pInList;
				string effectName;
				string pUrl;
				for(int pN = 0; pN < pLen; pN++)
				{
					pInList = petPoint[pN] as List<object>;
					effectName = pInList[1].ToString();
					if(effectName != "")
					{
						Dictionary<string, string> cpDic = new Dictionary<string, string>();
						cpDic["effectName"] = "GUI_"+effectName;
						cpDic["effectPoint"] = pInList[0].ToString();
						pUrl = UrlManager.ModelPath(cpDic["effectName"],"effects/mainUI");
						LoadManager.getInstance().LoadSceneUnity3d(pUrl,loadMountEffect,cpDic);
					}
				}
				
			}
			EffectUtil.resetShader(petModel.transform,false,true);
			// Applies the visibility last chosen through isshowmodel.
			petModel.SetActive(isshowmodel);
			
		}
			
			/// <summary>
			/// This effect is not stored in a field and uses render queue 4000.
			/// </summary>
			public void playResolveEffect(){
				UICreate.createEffect(gameObject,UrlManager.ModelPath("GUI_fenjie","effects/mainUI"),412,-310,-500,LoadEffFinish);
				
			}
			private void LoadEffFinish(GameObject go)
			{
				EffectUtil.SetRenderQueue(go.transform,4000);
			}
				/// <summary>
				/// Returns without creating anything if the model has been destroyed since the load
				/// began. Otherwise it places the effect at the named child of the model with
				/// identity scale, position and rotation.
				/// </summary>
				public void loadMountEffect(LoadParam param){
						Dictionary<string, string> cpDic = param.customParam as Dictionary<string, string>;
						string pointStr = cpDic["effectPoint"];
						string effectName = cpDic["effectName"];
						if(petModel == null) return;
						Transform point = petModel.transform.Find(pointStr);
						
						GameObject moutEffect = Instantiate(param.assetbundle.Load(effectName, typeof(GameObject))) as GameObject;
					moutEffect.name =	effectName;
						if(moutEffect != null)
						{
							moutEffect.transform.parent = point;
							moutEffect.transform.localScale = Vector3.one;
							moutEffect.transform.localPosition = Vector3.zero;
							moutEffect.transform.localRotation = new Quaternion(0,0,0,0);
							EffectUtil.resetShader(moutEffect.transform,false,true);
						}
					
				}
				/// <summary>
				/// Adds a BoxCollider the first time the model is pressed. It casts a ray of length
				/// 100 from the UI camera and counts a hit only when the collider's object has the
				/// model's name, storing that object as rotationObj.
				/// </summary>
				private void RayHit()
				{
					if(petModel == null)
						return;
				if (petModel.transform.GetComponent<BoxCollider>() == null)
				{
					BoxCollider modelCollider = petModel.transform.gameObject.AddComponent<BoxCollider>();
					modelCollider.size=new Vector3(80,100,100);
					modelCollider.center=new Vector3(0,100,0);
				}
				RaycastHit hit;
				Ray ray= UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray,out hit,100) == true && hit.collider.gameObject.name == petModelid + "1")
				{
					isHitMounter = true;
					rotationObj = hit.collider.gameObject;
				}
				else
				{
					isHitMounter = false;
				}
			}
			
			GameObject rotationObj;
			/// <summary>
			/// Mouse and touch are both checked every frame. Each frame of horizontal movement
			/// turns the model 5 degrees around world up: rightward movement gives -5 and leftward
			/// gives +5, with the same signs for the touch delta.
			/// </summary>
			private void Update()
			{
				if (Input.GetMouseButtonDown(0))
				{
					RayHit();
				}
				if(isHitMounter)
				{
					if(Input.GetMouseButton(0)== true)
					{
						if(Input.GetAxis("Mouse X") > 0)
						{
							rotationObj.transform.Rotate(Vector3.up,-5, Space.World);
						}
						
						if(Input.GetAxis("Mouse X") < 0)
						{
							rotationObj.transform.Rotate(Vector3.up,5, Space.World);
						}
					}
				}
				if(Input.touchCount > 0){
					tTouch = Input.GetTouch(0);
					if (tTouch.phase == TouchPhase.Began){
						RayHit();
					}
					if (isHitMounter && tTouch.phase == TouchPhase.Moved) {
					newx  = tTouch.deltaPosition.x;
					if (newx < 0) {
						rotationObj.transform.Rotate (Vector3.up,5, Space.World);
					}else if(newx > 0){
						rotationObj.transform.Rotate (Vector3.up,-5, Space.World);
					}
				
				}
				}	
		
		}

				
				Touch tTouch;
				float newx;
				
				/// <summary>
				/// Created and registered with AppFacade in OnStart.
				/// </summary>
				PetGrowMediator cuteMediator;
			public static PetGrowUpPanel _instance;
			
			
			LuaButtonList buttonList;
			UISprite jianbainMes;
			/// <summary>
			/// Parent of textlab1, textlab3 and textlab5, so a single SetActive shows or hides the
			/// whole star readout.
			/// </summary>
			GameObject textobject;
			UILabel textlab1;
			UILabel textlab2;
			UILabel textlab3;
			UILabel textlab4;
			UILabel textlab5;
			
			}
