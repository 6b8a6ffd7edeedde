/// <summary>神兽状态 msg.Beast.state: 0 未激活, 1 已激活(可出战), 2 出战中</summary>
public enum BEAST_STATE
{
    NOUSE = 0,
    ONUSE = 1,
    NOHELP = 2
}
