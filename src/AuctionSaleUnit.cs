/// <summary>
/// 摆摊类型
/// </summary>
public enum AuctionSaleOptionEnum
{
    OnSaleFromBagUi,//背包直接上架
    StallOn,//摆摊上架
    AddStall,//扩摆摊
    Cancle, //取消
    Take,//取回
    PriceModication //调价
}

/// <summary>
/// 发送摆摊协议参数
/// </summary>
public class AuctionSaleUnit
{
    /// <summary>
    /// Guid
    /// </summary>
    public long LongParma { get; set; }
    /// <summary>
    /// 数量|扩充费
    /// </summary>
    public int IntParam0 { get; set; }
    /// <summary>
    /// 总价
    /// </summary>
    public int IntParam1 { get;set; }
    /// <summary>
    /// 摊位密码
    /// </summary>
    public string Password { get; set; }
    /// <summary>
    /// 界面进入的类型
    /// 0：摆摊界面进入，1：背包界面进入
    /// </summary>
    public int Type { get; set; }
}
