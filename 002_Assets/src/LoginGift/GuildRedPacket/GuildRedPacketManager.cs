using System.Collections.Generic;
using msg;

namespace AssemblyCSharp
{
	/// <summary>The guild red packets as the server sent them: the packets by uuid, the giving board and what is left to give.</summary>
	public class GuildRedPacketManager
	{
		private static GuildRedPacketManager _instance;
		public bool m_isopen = true;
		public bool isShowRed;
		public int m_plusGiveGold;
		public int m_goldMax;
		public int m_vipLevel;
		public string m_desMiaoSu = "";
		private Dictionary<string, RedPointPanelInfo> packets = new Dictionary<string, RedPointPanelInfo>();
		private List<RedPacketBoard> boards = new List<RedPacketBoard>();

		public static GuildRedPacketManager GetInstance()
		{
			if (_instance == null) _instance = new GuildRedPacketManager();
			return _instance;
		}

		public static GuildRedPacketManager instance
		{
			get { return GetInstance(); }
		}

		public void SetRedPacketInfo(RedPacketInfo msg)
		{
			SetRedPackMoney(msg.basic);
			packets.Clear();
			foreach (RedPacket p in msg.list) UpdataRedPacketInfo(p, 0, p.uuid);
			boards = new List<RedPacketBoard>(msg.notice);
			SetRedState();
		}

		/// <summary>The diamonds the player can still give.</summary>
		public void SetRedPackMoney(RedPacketPanelBasic msg)
		{
			m_plusGiveGold = msg.diamondCost;
		}

		/// <summary>A packet's new state (given, opened by someone).</summary>
		public void UpdataRedPacketInfo(RedPacket info, int opt, string uuid)
		{
			RedPointPanelInfo p;
			if (!packets.TryGetValue(uuid, out p)) packets[uuid] = p = new RedPointPanelInfo();
			p.m_info = info;
			object config = ConfigManager.getInstance().getMiniJson("redPacket");
			p.m_panelData.m_money = JsonUtil.getInt(config, info.configId + ".money");
			p.m_desD.m_name = JsonUtil.getString(config, info.configId + ".name");
		}

		/// <summary>The red point shows while a packet is left that the player has not opened.</summary>
		public void SetRedState()
		{
			isShowRed = false;
			foreach (RedPointPanelInfo p in packets.Values)
				if (p.m_info.selfValue == 0 && p.m_info.hadGet < p.m_info.total) isShowRed = true;
		}

		public void UpdataBoardList(RedPacketBoard msg)
		{
			boards.Insert(0, msg);
		}

		public List<RedPacketBoard> ReturnListBorad()
		{
			return boards;
		}

		public List<RedPointPanelInfo> ReturnRedPanel()
		{
			return new List<RedPointPanelInfo>(packets.Values);
		}

		public RedPointPanelInfo ReturnRedPacketInfo(string uuid)
		{
			RedPointPanelInfo p;
			packets.TryGetValue(uuid, out p);
			return p;
		}

		/// <summary>Who opened a packet, the largest share first.</summary>
		public List<OpenInfo> ReturnOpenList(List<OpenInfo> open, int type)
		{
			List<OpenInfo> list = new List<OpenInfo>(open);
			list.Sort((a, b) => b.value - a.value);
			return list;
		}

		/// <summary>The chat line of a red packet message kind (the "redPacket" config).</summary>
		public string ChatDes(int kind)
		{
			return JsonUtil.getString(ConfigManager.getInstance().getMiniJson("redPacket"), kind + ".des");
		}
	}
}
