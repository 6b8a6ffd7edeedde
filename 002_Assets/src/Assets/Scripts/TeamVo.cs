/*
 * Data holder for the player's team: id, kind, leader, level limits, matching state, copy list and
 * member lists, filled by TeamProxy from server replies.
 */
using System.Collections.Generic;
namespace AssemblyCSharp
{
	public class TeamVo
	{
        public int team_state;
		public string teamId = null;
		public int kind = 0; 
		/// <summary>
		/// Compared with each member's objId to set isLeader.
		/// </summary>
		public double leaderId = 0; 
		public int minLevel = 0;   
		public int maxLevel = 0;   
		public float expPer = 0f;
		public bool isMatching=false;
		public msg.TeamCopyList copyList;
		public List<TeamMemVo> mems = new List<TeamMemVo>();
		public List<TeamMemVo> requestList = new List<TeamMemVo>();
		
		public int autoAccept=0;
		//0代表关1为开;
		public bool hasTeam=false;
		public bool isLeager=false;

    }
}
