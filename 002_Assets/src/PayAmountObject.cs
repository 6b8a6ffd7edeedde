/// <summary>
/// Holds three integer amounts, rmb, ingot and waresid, all defaulting to zero.
/// </summary>
public class PayAmountObject
{
	public int rmb;

	public int ingot;

	public int waresid;

	public PayAmountObject()
	{
	}
}
