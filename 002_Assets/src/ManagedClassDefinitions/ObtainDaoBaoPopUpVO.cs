/// <summary>
/// 获得稻宝奖励所需属性类
/// </summary>
public class ObtainDaoBaoPopUpVO {
    /// <summary>
    /// Looked up through LanUtil each time an instance is constructed.
    /// </summary>
    public string strName = LanUtil.getValue(310618);
    public string itemID = "3990040000004";
}
