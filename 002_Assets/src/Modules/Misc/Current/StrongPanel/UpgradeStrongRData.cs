/// <summary>
/// Plain record of public fields; no logic acts on it here.
/// </summary>
public class UpgradeStrongRData
{
	public string Openname;
	public string uiID;
	public int type;
	public string toolId;
	public int page;
}
