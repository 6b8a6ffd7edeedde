/*
 * Lazily created singleton that holds cross-server span state: the world server list, the player's
 * personal rob record and a current rank item. Its methods look up a server name by id, merge
 * mineral rob updates into the server list, and route the player to a map point. It also shows the
 * commit-rewards confirmation and formats epoch seconds as text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using msg;
using AssemblyCSharp;


public class SpanManager
{

	private static SpanManager instance;
	public msg.WorldServer mWorldServer ;
	public msg.PersionalRob mPersionalRob;
	public SpanInvadeRankItem nowSpanInvadeRankItem;
	public int CurpsId;
	public bool isshowalert;
	private static MyAlert.ConfirmCallback agd;
	
	private SpanManager() {
		CurpsId = 0;
		isshowalert = true;
	}
	
	public static SpanManager GetInstance () {
		if (instance == null)
			instance = new SpanManager ();
		return instance;
	}

	/// <summary>
	/// Searches mWorldServer.list in order for the psId. Returns an empty string when the list is
	/// unset or no server matches.
	/// </summary>
	public string GetNameBypsid(int psid)
	{
		string name = "";
		msg.SingleServer server;
		if (mWorldServer != null) {
			server = mWorldServer.list.Find (f => f.psId == psid);
			if(server!=null)
			{
				name=server.sNm;
			}
		}
		return name;
	}

	/// <summary>
	/// For each entry in data.robList, finds the server with the same psId and copies boom, income,
	/// superStock and index onto it. Entries with no matching server are skipped, and nothing
	/// happens while mWorldServer is null.
	/// </summary>
	public void ToupdateMineralsRobList(msg.MineralsRobList data)
	{
			if (mWorldServer != null) {
					for (int i = 0; i < data.robList.Count; i++) {
							msg.MineralsRob rob =data.robList[i];
							msg.SingleServer server;
							server = mWorldServer.list.Find (f => f.psId == rob.psId);
							if (server != null) {
								server.boom=rob.boom;
								server.income=rob.income;
								server.superStock=rob.superStock;
								server.index=rob.index;
							}
							for(int ii=0;ii<mWorldServer.list.Count;ii++)
							{
								
								if(server != null && mWorldServer.list[ii].psId==server.psId)
								{
									mWorldServer.list[ii]=server;
									break;
								}
							}
					}
			}
	}

	/// <summary>
	/// pos must hold at least three values whose text parses as int: the scene id, then x, then y.
	/// Leaving thingid at its default of -1 leaves vo.thingId unset.
	/// </summary>
	public void navigateContinue(int act,List<object> pos,int thingid= -1){

		AutoRouteVO vo = new AutoRouteVO();
		vo.sceneId = int.Parse(pos[0].ToString());

		vo.absolute  = new Vector2(int.Parse(pos[1].ToString()),int.Parse(pos[2].ToString()));
		if (!(thingid == -1)) {
				vo.thingId = thingid;
		}
		vo.action =act;
		// Stores the target on WorldMapUtil before moving, then closes all windows and the chat.
		WorldMapUtil.endPoint = vo;
		WorldMapUtil.moveTo (WorldMapUtil.endPoint);
		PopupUtil.closeAllWin ();
		ChatManager.GetInstance().CloseChatUI();
		
	}

	/// <summary>
	/// Returns without a prompt when there is no rob record or its itemId is 0.
	/// </summary>
	public void ShowSubmitAlert()
	{
		if (mPersionalRob == null) {
			return ;
		}
		if (mPersionalRob.itemId == 0) {
			
			return;
		}

		// The reward config depends on player level: level 390 or above reads Submitreward.H, and
		// lower levels read Submitreward.L.
		Dictionary<string, object> rewardConfig = JsonUtil.getMiniObject (SkyStairConfig.getInvadeConfig(), "Submitreward." + (PlayerData.getInstance ().data.level >= 390 ? "H" : "L")) as  Dictionary<string, object>;
		string strprompt = LanUtil.getValue(288045);
		// Income is multiplied by rewardPer and doubled when the world server state is 2. For
		// example, income 1000 with rewardPer 3 shows 6,000 in state 2 and 3,000 otherwise, with
		// group separators.
		strprompt += string.Format(LanUtil.getValue(288046),string.Format("{0:N0}",(GetInstance().mWorldServer.state == 2?int.Parse(rewardConfig["income"].ToString())*2*mPersionalRob.rewardPer:int.Parse(rewardConfig["income"].ToString())*mPersionalRob.rewardPer))
		                        );
		// Each itemList entry is [item id, count] and is appended as name*count inside a colour
		// tag, with a comma after every entry but the last.
		List<object> lsItem = rewardConfig ["itemList"] as List<object>;
		for (int i = 0; i < lsItem.Count; i++) {
			
			List<object> wItem = (List<object>)lsItem[i];
			ToolVO tvo = MoreUtil.getVoById(wItem[0].ToString());
			strprompt += "[007819]" + tvo.name + "*"+ wItem[1].ToString() + "[-]";
			if (i != lsItem.Count - 1) {
				
				strprompt += ",";
			}
		}
		strprompt += LanUtil.getValue(LanUtil.getValue(310746));
		
		MyAlert.cancelEnable = true;
		// Confirming sends scommitMinerals, which SpanCommand passes on to
		// SpanProxy.scommitMinerals.
		MyAlert.getInstance().showWindow(LanUtil.getValue(strprompt),
		                                 delegate{  
				AppFacade.getInstance ().SendNotification ("scommitMinerals");
			}, "", null, 0);

	}
	
	/// <summary>
	/// Adds sec seconds to the Unix epoch, as converted to local time, and formats the result with
	/// type. For example, 90061 seconds lands one day, one hour, one minute and one second past
	/// that start.
	/// </summary>
	public string transtime1(double sec, string type = "MM-dd")
	{
		DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		long ticks = (long)(sec * TimeSpan.TicksPerSecond); //set to 100 nano seconds
		TimeSpan toNow = new System.TimeSpan(ticks); 
		DateTime newdate = start.Add(toNow);
		return newdate.ToString(type);
	}

}
