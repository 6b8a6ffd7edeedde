/// <summary>
/// Vip is 0, so a default value is Vip.
/// </summary>
public enum VipAndFashionOutDateType {
    Vip,  //VIP
    Fashion //时装
}
