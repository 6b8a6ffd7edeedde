using msg;

namespace AssemblyCSharp
{
	/// <summary>A guild red packet as its tip shows it: the server's packet and, from the "redPacket" config of its configId, its money and name.</summary>
	public class RedPointPanelInfo
	{
		public class PanelData
		{
			public int m_money;
		}

		public class Des
		{
			public string m_name;
		}

		public RedPacket m_info;
		public PanelData m_panelData = new PanelData();
		public Des m_desD = new Des();
	}
}
