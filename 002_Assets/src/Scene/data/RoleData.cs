using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>The player's own data (PlayerData.data): a user's plus money, team, friends and the rest only the player has.</summary>
	public class RoleData : UsData
	{
		/// <summary>The friends and the players nearby as the server last sent them.</summary>
		public class Friends
		{
			public List<object> friendList = new List<object>();
			public List<object> nearList = new List<object>();
		}

		public int vipType;
		public int ctime;
		public string headUrl;
		public int currentHp;
		public int MaxBloodCap;
		public float skillCDReduce;
		public BattleModeEnum pk_state;
		public List<double> hitBackList;
		public MoneyData moneyData = new MoneyData();
		public TeamVo teamVo = new TeamVo();
		public Friends friendList = new Friends();
	}
}
