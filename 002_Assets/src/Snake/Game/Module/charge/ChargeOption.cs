/*
 * A plain field holder for one recharge option; VipProxy reads its index through
 * VipConfig.getRechargeOption.
 */
using System.Collections.Generic;

public class ChargeOption
{
	public string name;

	public string Des;

	public int index;

	public int RMB;

	public int obtainYuanBao;

	public int giveBandYuan;

	public int limit;

	public List<ToolVO> toolList;

	public int limitLv;

	public string functionType;

	public string alertMsg;
}
