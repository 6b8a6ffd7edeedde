/*
 * Holds the client's marriage state in one lazily created singleton: server messages kept in
 * public fields, the marry config loaded on first use, the uuid of the wedding being viewed, and a
 * countdown. Entering a wedding or opening a wedding video records its uuid in curuuid, and each
 * later party operation is sent with that uuid. Red gift and note lists are upserted entry by
 * entry, then read back to build board text or raise the red gift flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class MarryManager
	{
		private static MarryManager instance;
		public msg.PersonMarryInfo PersonMarryInfo;
		public msg.WeddingTimePanel WeddingTimePanel;
		public msg.MarryPartyInfo MarryPartyInfo;
		private Dictionary<string,object> Marryconfig;
		public string curuuid;
		public static int winecdtime=30;
		public float curwinecdtime = 0;
		public msg.marryVideoInfoList marryVideoInfoList;
		public msg.marryVideoInfo curmarryVideoInfo;
		public msg.RedGiftList RedGiftList;
		public msg.RedGiftNoteList RedGiftNoteList;
		public List<RedPointBoardData> m_redBoradList;
		public msg.FateInfo FateInfo;
		
		public List<string> curweeduuidlist;
		
		public UIDraggablePanel curUIDraggablePanel;
		public UIPanel curuiPanel;
		
		
		private MarryManager ()
		{
			curweeduuidlist= new List<string>();
		}
		
		public static MarryManager GetInstance ()
		{
			if (instance == null)
				instance = new MarryManager ();
			return instance;
		}
		
		/// <summary>
		/// Returns the objId of the first team member who is not the local player, or 0 when there
		/// is no such member.
		/// </summary>
		public double Getmarryidinteam(){
			double id=0;
			foreach (TeamMemVo vo in TeamManager.GetInstance().MyTeamMes.mems){
				if(vo.objId != PlayerData.getInstance ().data.roleId){
					id = vo.objId;
					break;
				}
			}
			return id;
		}
		
		public bool checkiscanmarry(){
			bool isCanMarry = false;
			
			// Only unmarried players (isMarry 0) who hold at least one configured ring can marry,
			// and PersonMarryInfo must already be set.
			if(PersonMarryInfo.isMarry == 0 && ishavering()){
				isCanMarry = true;
			}
			return isCanMarry;
		}
		
		public bool ishavering(){
			bool hasRing = false;
			 
			// Platforms listed under SChanl read the Srings list and all others read rings; each
			// entry is a list whose first element is the item id checked in the pack.
			List<object> rings = CheckisSchannel()?JsonUtil.getMiniObject(GetInstance().GetMarryconfig(),"Srings") as List<object>:JsonUtil.getMiniObject(GetInstance().GetMarryconfig(),"rings") as List<object>;
			for(int i = 0; i < rings.Count; i++){
				List<object> ring = rings[i] as List<object>;
				if(PackListUtil.getInstance().getDragInfoVO(ring[0].ToString(),true).counts>0){
					hasRing = true;
					break;
				}
			}
			
			return hasRing;
		}
		
		public Dictionary<string,object> GetMarryconfig(){
			if(Marryconfig == null){
				Marryconfig = ConfigManager.getInstance().getMiniJson("marry") as Dictionary<string,object>;
			}
			return Marryconfig;
		}
		
		public void Entryweed(string uuid){
			msg.SceneID EnterInfo = new msg.SceneID();
			
			// Entry and map ids come from the marry config, and curuuid keeps the uuid so the
			// Sendmarryopt overloads target this wedding.
			EnterInfo.entryId = JsonUtil.getInt(GetMarryconfig(),"entryId");
			EnterInfo.mapId= JsonUtil.getInt(GetMarryconfig(),"mapId");
			EnterInfo.uuid = uuid;
			curuuid = uuid;
			
			AppFacade.getInstance().SendNotification("sentryweed",EnterInfo);
		}
		
		public void Sendmarryopt(int opt){
			msg.marryClientOperInfo info = new msg.marryClientOperInfo();
			info.uuid = curuuid;
			info.opt = opt;
			AppFacade.getInstance().SendNotification("smarryPartyPanelOper",info);	
		}
		
		public void Sendmarryopt(int opt,string content){
			msg.marryClientOperInfo info = new msg.marryClientOperInfo();
			info.uuid = curuuid;
			info.opt = opt;
			info.content = content;
			AppFacade.getInstance().SendNotification("smarryPartyPanelOper",info);	
		}
		
		public void UpdatamarryVideoInfoList(msg.marryVideoInfo marryVideoInfo){
			if(marryVideoInfoList == null){
				return;
			}
			
			// Replaces the video with the same uuid; an unknown uuid is not added, but the update
			// notification is still sent.
			for(int i = 0;i<marryVideoInfoList.list.Count;i++){
				if(marryVideoInfoList.list[i].uuid == marryVideoInfo.uuid){
					marryVideoInfoList.list[i] = marryVideoInfo;
					break;
				}
			}
			
			AppFacade.getInstance().SendNotification("updateCurMarryVideo");
		}
		
		public void OpenCurMarryVideoWindow(msg.marryVideoInfo marryVideoInfo){
			curmarryVideoInfo = marryVideoInfo;
			curuuid = marryVideoInfo.uuid;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("CurMarryVideoWindow",0,0));
		}
		
		/// <summary>
		/// Opts 1, 2, 4 and 5 format a text with the actor's name, and opt 6 also adds the message
		/// content; any other opt returns an empty string.
		/// </summary>
		public string GetShowMes(msg.marryOperInfo Data){
			string content = "";
			switch(Data.opt){
			case 1:
				content = string.Format(LanUtil.getValue(286040),Data.name);
				break;
			case 2:
				content = string.Format(LanUtil.getValue(286041),Data.name);
				break;
			case 5:
				content = string.Format(LanUtil.getValue(286042),Data.name);
				break;
			case 4:
				content = string.Format(LanUtil.getValue(286043),Data.name);
				break;
			case 6:
				content = string.Format(LanUtil.getValue(286044),Data.name,Data.content);
				break;
			}
			
			return content;
		}
		
		public string GetShowMes(msg.marryClientOperInfo Data){
			string content = "";
			switch(Data.opt){
			case 1:
				content = string.Format(LanUtil.getValue(286040),Data.name);
				break;
			case 2:
				content = string.Format(LanUtil.getValue(286041),Data.name);
				break;
			case 5:
				content = string.Format(LanUtil.getValue(286042),Data.name);
				break;
			case 4:
				content = string.Format(LanUtil.getValue(286043),Data.name);
				break;
			case 6:
				content = string.Format(LanUtil.getValue(286044),Data.name,Data.content);
				break;
			}
			return content;
		}
		
		public List<string> ReturnListBorad()
		{
			List<string> boardLines = new List<string>();		
			if (RedGiftNoteList.list.Count >= 2) {	
				
				RedGiftNoteList.list.Sort((dataOne, dataTwo) => (int)(dataTwo.time - dataOne.time));
					
			}
			for(int i = 0; i < RedGiftNoteList.list.Count; i++)
			{
								
				msg.RedGiftNote info = RedGiftNoteList.list[i];
				// Three zeros are appended to the time text, so 1234 becomes 1234000, the value
				// times 1000 before it goes to TimeUtil.getNow.
				DateTime dt = TimeUtil.getNow(long.Parse(info.time.ToString() + "000"));
				string time = dt.ToString("MM-dd　HH:mm");			
				boardLines.Add(string.Format(LanUtil.getValue(310596),time,info.name));				
				
			}
							
			return boardLines;
		}
		
		public msg.RedGiftInfo ReturnRedPacketInfo(string id)
		{
			return RedGiftList.list.Find(f=>f.uuid==id);
		}
		
		/// <summary>
		/// Creates the list on first use, then replaces the gift with the same uuid or appends it,
		/// so each uuid appears once.
		/// </summary>
		public void SetRedGiftListbydata(msg.RedGiftInfo data)
		{
			bool isset = true;
			
			if (RedGiftList == null) {
				RedGiftList = new msg.RedGiftList();
				RedGiftList.list = new List<msg.RedGiftInfo>();
			}
			
			for (int i = 0; i < RedGiftList.list.Count; i++) {
				
				msg.RedGiftInfo ldata = RedGiftList.list[i];
				
				if (ldata.uuid == data.uuid) {
					
					isset = false;
					RedGiftList.list[i] = data;
					break;
					
				}
				
			}
			
			if (isset) {
				RedGiftList.list.Add(data);
			}
			
	
		}
		
		public void SetRedGiftNoteListbydata(msg.RedGiftNote data)
		{
			bool isset = true;
			
			if (RedGiftNoteList == null) {
				RedGiftNoteList = new msg.RedGiftNoteList ();
				RedGiftNoteList.list = new List<msg.RedGiftNote>();
			}
			
			for (int i = 0; i < RedGiftNoteList.list.Count; i++) {
				
				msg.RedGiftNote ldata = RedGiftNoteList.list [i];
				
				// Notes are keyed by name, so a newer note from the same sender replaces the older
				// one.
				if (ldata.name == data.name) {
					
					isset = false;
					RedGiftNoteList.list[i] = data;
					break;
					
				}
				
			}
			
			if (isset) {
				RedGiftNoteList.list.Add(data);
			}
			
		}
		
		public void checkRedGiftstate()
		{
			// No notification is sent until a gift has been stored; after that it reports true
			// when any gift has state 1.
			if (RedGiftList == null)
					return;
			
			bool hasRedGift = false;
			
			for (int i = 0; i < RedGiftList.list.Count; i++) {
				
				msg.RedGiftInfo data = RedGiftList.list[i];
				
				if (data.state == 1) {
					hasRedGift = true;
					break;
				}
				
			}
			
			AppFacade.getInstance().SendNotification("Rsetmarryredgiftstate", hasRedGift);
			
		}
		
		private float deadline;
		private float cdtime;
		public void TodoRemingCd(float cdSeconds) {
				
			cdtime = cdSeconds;
			curwinecdtime = cdSeconds;
			// Real time since startup is used, so Time.timeScale does not affect the countdown.
			deadline = Time.realtimeSinceStartup + cdSeconds;
			FrameTimerManager.getInstance().add(1, 0, doRemingCd, null, -1);
		}
		
		public void doRemingCd()
		{
			// Example: a 30 second countdown started at 100 s gives deadline 130; at 112 s
			// curwinecdtime is 18 and per is 0.6. Past the deadline the value is clamped to 0 and
			// the callback removes itself from the frame timer.
			float curtime = deadline - Time.realtimeSinceStartup;
			float per = curtime / cdtime;
			curwinecdtime = curtime;
			if(per < 0 ||curwinecdtime <= 0)
			{
				
				curwinecdtime = 0;
				FrameTimerManager.getInstance().remove(doRemingCd);
			}
			
			
		}
		
		public bool CheckisSchannel(){
			
			List<object> SChanl = JsonUtil.getMiniObject(GetMarryconfig(),"SChanl") as List<object>;
			
			if(SChanl == null){
				return false;
			}
			
			// Compares the platform value as a string against the SChanl entries; a missing SChanl
			// key gives false.
			return SChanl.Contains(SDKPlatform.CUR_PLATFORM+"");
		}
		
		public bool isfinishmarry()
		{
			if(PersonMarryInfo == null){
				return false;
			}
			// True only when both the marriage and the party flags are nonzero.
			return PersonMarryInfo.isMarry!=0 && PersonMarryInfo.finishParty !=0;
		}
		
	}
}
