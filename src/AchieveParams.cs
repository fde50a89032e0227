using Garrevex;

#region 选项参数基类
/// <summary>
/// Holds the related object ID, owner name and achievement time; the constructor starts every field
/// at zero or empty so nothing is null.
/// </summary>
public class AchieveParams
{
    /// <summary>
    /// 相关物体ID值
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// 玩家名称
    /// </summary>
    public string OwnerName { get; set; }

    /// <summary>
    /// 获得成就的时间
    /// </summary>
    public long AchvedTime { get; set; }

    public AchieveParams()
    {
        Id = 0;
        OwnerName = "";
        AchvedTime = 0;
    }
}
#endregion
