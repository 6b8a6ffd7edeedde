/*
 * Holds one day's row of login gifts; with null input or not exactly LoginGiftListCell.THING_NUM
 * items, day stays 0 and giftsData null.
 */
using Proto;

public class LoginGiftListVO
{
    public int day;
    public TipsItem[] giftsData;

    public LoginGiftListVO(int day, TipsItem[] gifts)
    {
        if (gifts == null || gifts.Length != LoginGiftListCell.THING_NUM)
        {
            return;
        }
        this.day = day;
        giftsData = gifts;
    }
}
