/*
 * Plain data for one mail; the constructor creates both lists, so goods_list and sendGood_list
 * start empty rather than null.
 */
using System.Collections.Generic;

public class MailInfoVO
{
    public long mail_id;
    public int mail_type;            //邮件类型  301 私人邮件  302  系统邮件
    public string role_name;
    public string mail_title;
    public string mail_content;
    public int gold;
    public int coupon;
    public int copper;
    public int bind_copper;
    public List<Proto.ProtoItem> goods_list;
    public List<Proto.MailAttach> sendGood_list;
    public int left_minute;
    public MailInfoVO()
    {
        goods_list = new List<Proto.ProtoItem>();
        sendGood_list = new List<Proto.MailAttach>();
    }
}
