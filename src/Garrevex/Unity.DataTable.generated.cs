#pragma warning disable 1591
namespace Garrevex
{
    /// <summary>
    /// 捏脸服装表
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_KneadFaceOClothing.xml表
    /// </summary>
    public class Tab_KneadFaceOClothingProvider : DataInstance<Tab_KneadFaceOClothing>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 段位表
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_Ladder.xml表
    /// </summary>
    public class Tab_LadderProvider : DataInstance<Tab_Ladder>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 段位任务
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LadderHonor.xml表
    /// </summary>
    public class Tab_LadderHonorProvider : DataInstance<Tab_LadderHonor>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 段位活动每日任务
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LadderMission.xml表
    /// </summary>
    public class Tab_LadderMissionProvider : DataInstance<Tab_LadderMission>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 开服流失补偿表
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LevelCompensate.xml表
    /// </summary>
    public class Tab_LevelCompensateProvider : DataInstance<Tab_LevelCompensate>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 经验等级表
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LevelExp.xml表
    /// </summary>
    public class Tab_LevelExpProvider : DataInstance<Tab_LevelExp>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 乖兽封神经验获取百分比
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealAddExpRate.xml表
    /// </summary>
    public class Tab_LevelSealAddExpRateProvider : DataInstance<Tab_LevelSealAddExpRate>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 乖兽封神属性获得表
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealAttr.xml表
    /// </summary>
    public class Tab_LevelSealAttrProvider : DataInstance<Tab_LevelSealAttr>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 乖兽封神
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealBase.xml表
    /// </summary>
    public class Tab_LevelSealBaseProvider : DataInstance<Tab_LevelSealBase>
    {
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// 乖兽封神CopyScene
    /// 默认读取C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealCopyScene.xml表
    /// </summary>
    public class Tab_LevelSealCopySceneProvider : DataInstance<Tab_LevelSealCopyScene>
    {
        
    }
}
