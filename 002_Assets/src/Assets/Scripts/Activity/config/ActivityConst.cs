/// <summary>
/// State codes for a zero gift: not claimable, claimable, already claimed.
/// </summary>
public class ActivityConst
{
	public const int STATE_ZERO_GIFT_CANT_GET = 0;
	public const int STATE_ZERO_GIFT_CAN_GET = 1;
	public const int STATE_ZERO_GIFT_GOT = 2;

}
