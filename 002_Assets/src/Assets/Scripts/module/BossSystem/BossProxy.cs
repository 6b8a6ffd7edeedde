/*
 * Sends the boss requests on the default connection and handles the boss page reply.
 * rEnterBossPage copies each ProtoBossInfo into a ProtoBossVO, replaces the contents of
 * InfoVO.Instance with them, and refreshes the boss window when it is open. sCreatePanel and
 * sOwnerPanel send nothing; they create, destroy or reset the scene info panel.
 */
using System;
using System.Collections;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 首领 (BOSS) 系统: 首领数据, 进入首领页, 刷新, 进首领场景 (协议 family 0102 05xx);
/// 首领场景的信息面板 (ShuShanInfoPanel) 进出场景时开关
/// </summary>
public class BossProxy : Proxy
{
	public new static string NAME = "BossProxy";
	private IConnection con;

	public BossProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		// Only the boss page reply gets a listener in this class.
		MsgUtil.addEventListener("50102502", rEnterBossPage);
	}

	public void sBossData()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102501));
	}

	public void sEnterBossPage()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102502));
	}

	//各层首领: 存进 InfoVO, 打开着的首领窗口刷新当前页
	private void rEnterBossPage(object bc)
	{
		// A non-zero error code drops the reply and leaves InfoVO as it was.
		if (((ByteCode)bc).getErrorCode() != 0) return;
		Proto50102502 msg = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50102502)) as Proto50102502;
		System.Collections.Generic.List<ProtoBossVO> list = new System.Collections.Generic.List<ProtoBossVO>();
		foreach (ProtoBossInfo info in msg.boss_list)
		{
			ProtoBossVO vo = new ProtoBossVO();
			vo.BossSort = info.boss_sort;
			vo.BossId = info.boss_id;
			vo.floor = info.floor;
			vo.lefttime = info.lefttime;
			vo.last_role_name = info.last_role_name;
			vo.born_time = info.born_time;
			vo.scene_id = info.scene_id;
			vo.vec2pos = info.vec2pos;
			list.Add(vo);
		}
		// Clearing first keeps bosses that are missing from this reply from staying in InfoVO.
		InfoVO.Instance.Clear();
		InfoVO.Instance.SetAllInfo(list);
		if (BossMainWindow.instance != null) BossMainWindow.instance.RefreshPage();
	}

	public void sRefreshPage()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102503));
	}

	//body: boss_sort, floor (BossBasePanel)
	public void sEnterScene(Hashtable body)
	{
		Proto10102504 vo = new Proto10102504();
		vo.boss_sort = Convert.ToInt32(body["boss_sort"]);
		vo.floor = Convert.ToInt32(body["floor"]);
		con.sendMsg<Proto10102504>(vo);
	}

	//进首领场景时建信息面板, 离开时去掉
	public void sCreatePanel(bool show)
	{
		if (show && ShuShanInfoPanel.instance == null)
			UICreate.create<ShuShanInfoPanel>(MainPanel.topRight, -210, -120);
		else if (!show && ShuShanInfoPanel.instance != null)
		{
			UnityEngine.Object.Destroy(ShuShanInfoPanel.instance.gameObject);
			// The static is nulled here because Unity's Destroy takes effect later, so a create
			// call right after this still builds a new panel.
			ShuShanInfoPanel.instance = null;
		}
	}

	//换场景时收起首领归属者的头像
	public void sOwnerPanel(bool show)
	{
		if (!show && ShuShanInfoPanel.instance != null)
			ShuShanInfoPanel.instance.updateBossKillerInfoByBossID(0);
	}
}
