/// <summary>
/// Holds one fund card's button state, remaining claims, price and total recharge, as FundProxy
/// fills them from the info reply.
/// </summary>
public class FundInfoVO
{
    public int buttonState;
    public int leftTimes;
    public int price;
    public int recharge;
}
