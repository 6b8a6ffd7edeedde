/*
 * Turns the server's faction express ranking reply into display rows and opens the rank window.
 * The constructor subscribes to message 80400365, and each reply with error code zero refills
 * FactionExpressUtil.lastRankList, which FERankRooView binds when the window builds.
 */
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

public class FERankProxy : Proxy 
{
	public static string NAME = "FERankProxy";
	
	private IConnection connection;

	public FERankProxy() : base(NAME)
	{
		connection = ConnectionManager.getConnection("default");

		MsgUtil.addEventListener("80400365", OnOpenFactionExpressRankWindow);
	}


	private void OnOpenFactionExpressRankWindow(object obj)
	{
		ByteCode bytes = (ByteCode)obj;
		if (bytes.getErrorCode() == 0)
			{
				Proto80400365 proto80400365 = MsgUtil.unSerialize(bytes.getBody(), typeof(Proto80400365)) as Proto80400365;

				// The list is cleared first so rows from an earlier reply never mix in; a nonzero
				// error code skips all of this, keeping the old list and opening nothing.
				FactionExpressUtil.lastRankList.Clear();
				int len = proto80400365.rank_set.Count;
				for(int i = 0; i < len; i++)
				{
					FubenRankVo vo = new FubenRankVo();
					vo.index = proto80400365.rank_set[i].item_rank;
					vo.name = proto80400365.rank_set[i].item_name;
					vo.px = proto80400365.rank_set[i].pixel_x;
					vo.py = proto80400365.rank_set[i].pixel_y;
					FactionExpressUtil.lastRankList.Add(vo);
				}
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("factionExpressRankWindow", 0, 0));
			}
	}
}
