/*
 * Holds one row of the activity table: a tab-separated string is parsed into typed fields and
 * exposed through properties. Load takes the row. When DataProvider.IsDelayLoad is true, it parses
 * only the ID in column 0 and keeps the raw text. The first read of any other property then calls
 * Init, which parses columns 1 to 85. Otherwise Load parses every column at once. The flag mIsInit
 * is shared by Load, Init and every getter except ID, and records whether that parsing has
 * happened; dataRow is kept only until it has.
 */
namespace Garrevex
{
    using UnityEngine;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// 游戏活动表
    /// </summary>
    public class Tab_ActivityBase : IDataUnit
    {
        /// <summary>
        /// Backing value for ID, taken from column 0. It is the only field that Load sets in both
        /// loading modes.
        /// </summary>
        private int m_ID;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            // Unlike every other getter, this one skips the mIsInit check, so reading ID never
            // parses the rest of the row.
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        /// <summary>
        /// Copied unparsed from column 1. A blank cell yields an empty string, because Split keeps
        /// empty cells in place.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 活动名称
        /// </summary>
        public string Name
        {
            get
            {
                // In delayed mode, the first read of any property except ID runs Init, which fills
                // every field at once. From then on this check is false for all properties, and
                // each read is a plain field return.
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }

        /// <summary>
        /// From column 2, parsed with int.Parse.
        /// </summary>
        private int m_ActivityType;
        /// <summary>
        /// 活动类型
        /// </summary>
        public int ActivityType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ActivityType;
            }
            set
            {
                this.m_ActivityType = value;
            }
        }

        /// <summary>
        /// From column 3, parsed with int.Parse.
        /// </summary>
        private int m_InitLogic;
        /// <summary>
        /// 活动是否运行时获取数据（即活动需要服务端下发数据后才能走逻辑）
        /// </summary>
        public int InitLogic
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_InitLogic;
            }
            set
            {
                this.m_InitLogic = value;
            }
        }

        /// <summary>
        /// From column 4, parsed with int.Parse.
        /// </summary>
        private int m_OpenType;
        /// <summary>
        /// 开启类型
        /// </summary>
        public int OpenType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_OpenType;
            }
            set
            {
                this.m_OpenType = value;
            }
        }

        /// <summary>
        /// From column 5, parsed as an int like most numeric cells of the row.
        /// </summary>
        private int m_MinLvlLimit;
        /// <summary>
        /// 最小等级限制
        /// </summary>
        public int MinLvlLimit
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MinLvlLimit;
            }
            set
            {
                this.m_MinLvlLimit = value;
            }
        }

        /// <summary>
        /// From column 6, parsed as an int.
        /// </summary>
        private int m_MaxLvlLimit;
        /// <summary>
        /// 最大等级限制
        /// </summary>
        public int MaxLvlLimit
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MaxLvlLimit;
            }
            set
            {
                this.m_MaxLvlLimit = value;
            }
        }

        /// <summary>
        /// From column 7.
        /// </summary>
        private int m_SortWeight;
        /// <summary>
        /// 排序权重
        /// </summary>
        public int SortWeight
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_SortWeight;
            }
            set
            {
                this.m_SortWeight = value;
            }
        }

        /// <summary>
        /// From column 8, parsed as an int.
        /// </summary>
        private int m_icon;
        /// <summary>
        /// 活动点击显示ui表里面image需要替换的资源id
        /// </summary>
        public int icon
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_icon;
            }
            set
            {
                this.m_icon = value;
            }
        }

        /// <summary>
        /// From column 9.
        /// </summary>
        private int m_IntroduceId;
        /// <summary>
        /// 活动说明
        /// </summary>
        public int IntroduceId
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_IntroduceId;
            }
            set
            {
                this.m_IntroduceId = value;
            }
        }

        /// <summary>
        /// From column 10. int.Parse accepts any integer here, not only the values listed below.
        /// </summary>
        private int m_RefreshType;
        /// <summary>
        /// 刷新类型（1、不刷新 2、按天刷新 3、按周刷新 4、开服活动）
        /// </summary>
        public int RefreshType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_RefreshType;
            }
            set
            {
                this.m_RefreshType = value;
            }
        }

        /// <summary>
        /// From column 11.
        /// </summary>
        private int m_Rounds;
        /// <summary>
        /// 活动轮数
        /// </summary>
        public int Rounds
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_Rounds;
            }
            set
            {
                this.m_Rounds = value;
            }
        }

        /// <summary>
        /// From column 12.
        /// </summary>
        private int m_JoinCountId;
        /// <summary>
        /// 消耗参加次数活动次数id
        /// </summary>
        public int JoinCountId
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_JoinCountId;
            }
            set
            {
                this.m_JoinCountId = value;
            }
        }

        /// <summary>
        /// From column 13.
        /// </summary>
        private int m_AddActivityId;
        /// <summary>
        /// 添加获得活动次数的活动activityid
        /// </summary>
        public int AddActivityId
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_AddActivityId;
            }
            set
            {
                this.m_AddActivityId = value;
            }
        }

        /// <summary>
        /// From column 14.
        /// </summary>
        private int m_ActivityPoint;
        /// <summary>
        /// 完成活动获得点数
        /// </summary>
        public int ActivityPoint
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ActivityPoint;
            }
            set
            {
                this.m_ActivityPoint = value;
            }
        }

        /// <summary>
        /// From column 15.
        /// </summary>
        private int m_TotalPoint;
        /// <summary>
        /// 总点数
        /// </summary>
        public int TotalPoint
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TotalPoint;
            }
            set
            {
                this.m_TotalPoint = value;
            }
        }

        /// <summary>
        /// Column 16 is true only when the cell reads TRUE in any letter case. "1", "yes" or a
        /// blank cell all give false, with no exception.
        /// </summary>
        private bool m_CanJoinAfterDone;
        /// <summary>
        /// 是否能继续参加（任务做完后是否可以继续，一直做）
        /// </summary>
        public bool CanJoinAfterDone
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_CanJoinAfterDone;
            }
            set
            {
                this.m_CanJoinAfterDone = value;
            }
        }

        /// <summary>
        /// From column 17. As with RefreshType, any int is stored without checking it against the
        /// listed codes.
        /// </summary>
        private int m_OpenTimeType;
        /// <summary>
        /// 开放时间类型：0.一直开放 1.指定时间 2.每周3.2周一次 3.每月3 4.每月2（需要手动开启）5.每月 100.游戏系统时间段开放
        /// </summary>
        public int OpenTimeType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_OpenTimeType;
            }
            set
            {
                this.m_OpenTimeType = value;
            }
        }

        /// <summary>
        /// From column 18, stored as written in the cell.
        /// </summary>
        private int m_PrepareTime;
        /// <summary>
        /// 提前开启的时间（分钟数）
        /// </summary>
        public int PrepareTime
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_PrepareTime;
            }
            set
            {
                this.m_PrepareTime = value;
            }
        }

        /// <summary>
        /// Starts empty and receives columns 19, 21, 23, 25 and 27 in that order, so it ends with
        /// five entries. Entry k pairs with EndTimeList[k].
        /// </summary>
        private List<int> m_OpenTimeList = new List<int>();
        /// <summary>
        /// 开启组，格式:开始时间-结束时间
        /// </summary>
        public List<int> OpenTimeList
        {
            // Returns the stored list itself, so any change a caller makes to it is seen by every
            // later reader of this row.
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_OpenTimeList;
            }
            set
            {
                this.m_OpenTimeList = value;
            }
        }

        /// <summary>
        /// Receives columns 20, 22, 24, 26 and 28. For example, EndTimeList[2] comes from column 24
        /// and pairs with OpenTimeList[2] from column 23.
        /// </summary>
        private List<int> m_EndTimeList = new List<int>();
        /// <summary>
        /// 关闭时间组，格式如上
        /// </summary>
        public List<int> EndTimeList
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_EndTimeList;
            }
            set
            {
                this.m_EndTimeList = value;
            }
        }

        /// <summary>
        /// From column 29.
        /// </summary>
        private int m_JoinLimitType;
        /// <summary>
        /// 参与限制类型（0：无   1：不能组队   2：不能单人   3：不能跨服）
        /// </summary>
        public int JoinLimitType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_JoinLimitType;
            }
            set
            {
                this.m_JoinLimitType = value;
            }
        }

        /// <summary>
        /// From column 30.
        /// </summary>
        private int m_JoinLimit;
        /// <summary>
        /// 参与限制（0：无   其他对应相应的表）
        /// </summary>
        public int JoinLimit
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_JoinLimit;
            }
            set
            {
                this.m_JoinLimit = value;
            }
        }

        /// <summary>
        /// Receives columns 31 to 36 in order, giving six entries. Each of those cells must hold an
        /// int, because a blank one makes int.Parse throw FormatException.
        /// </summary>
        private List<int> m_RewardIDList = new List<int>();
        /// <summary>
        /// 奖励ID列表
        /// </summary>
        public List<int> RewardIDList
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_RewardIDList;
            }
            set
            {
                this.m_RewardIDList = value;
            }
        }

        /// <summary>
        /// Column 37, read with the same case-insensitive TRUE test as the other flags.
        /// </summary>
        private bool m_IsRecommond;
        /// <summary>
        /// N_BASE活动界面是否有推荐（true 有 false 无
        /// </summary>
        public bool IsRecommond
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_IsRecommond;
            }
            set
            {
                this.m_IsRecommond = value;
            }
        }

        /// <summary>
        /// Column 38, read with the same TRUE test.
        /// </summary>
        private bool m_IsRedPoint;
        /// <summary>
        /// 活动入口是否显示红点(true 有 false 无)
        /// </summary>
        public bool IsRedPoint
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_IsRedPoint;
            }
            set
            {
                this.m_IsRedPoint = value;
            }
        }

        /// <summary>
        /// From column 39.
        /// </summary>
        private int m_ActivityRewardType;
        /// <summary>
        /// 活动奖励类型(1 经验 2 ID奖励 3 血脉 4 城防 5圣戒 6 攻破国都 7 道庭 8 宝库 9 国库 10 鼎炉 11 望海楼 12 兵册
        /// </summary>
        public int ActivityRewardType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ActivityRewardType;
            }
            set
            {
                this.m_ActivityRewardType = value;
            }
        }

        /// <summary>
        /// From column 40.
        /// </summary>
        private int m_ShowType;
        /// <summary>
        /// 活动入口显示类型 1：活动中 2：登陆进入活动配置UI
        /// </summary>
        public int ShowType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ShowType;
            }
            set
            {
                this.m_ShowType = value;
            }
        }

        /// <summary>
        /// From column 41.
        /// </summary>
        private int m_ShowLevel;
        /// <summary>
        /// 活动入口显示等级
        /// </summary>
        public int ShowLevel
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ShowLevel;
            }
            set
            {
                this.m_ShowLevel = value;
            }
        }

        /// <summary>
        /// From column 42.
        /// </summary>
        private int m_SearchType;
        /// <summary>
        /// 寻路类型
        /// </summary>
        public int SearchType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_SearchType;
            }
            set
            {
                this.m_SearchType = value;
            }
        }

        /// <summary>
        /// From column 43, parsed as an int, so negative values such as -1 are accepted.
        /// </summary>
        private int m_RechargeJudgment;
        /// <summary>
        /// 是否开启判断（ -1 ：没得判断 1545：字段）
        /// </summary>
        public int RechargeJudgment
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_RechargeJudgment;
            }
            set
            {
                this.m_RechargeJudgment = value;
            }
        }

        /// <summary>
        /// Column 44, parsed as a float with the invariant culture, so the cell must use a period
        /// as its decimal separator on every device.
        /// </summary>
        private float m_TargetNpcPosX;
        /// <summary>
        /// NPC位置x
        /// </summary>
        public float TargetNpcPosX
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TargetNpcPosX;
            }
            set
            {
                this.m_TargetNpcPosX = value;
            }
        }

        /// <summary>
        /// Column 45, parsed the same way as TargetNpcPosX. The row carries no column for a Y
        /// coordinate.
        /// </summary>
        private float m_TargetNpcPosZ;
        /// <summary>
        /// NPC位置Z
        /// </summary>
        public float TargetNpcPosZ
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TargetNpcPosZ;
            }
            set
            {
                this.m_TargetNpcPosZ = value;
            }
        }

        /// <summary>
        /// From column 46.
        /// </summary>
        private int m_TargetNpcSceneID;
        /// <summary>
        /// NPC所在场景ID
        /// </summary>
        public int TargetNpcSceneID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TargetNpcSceneID;
            }
            set
            {
                this.m_TargetNpcSceneID = value;
            }
        }

        /// <summary>
        /// From column 47.
        /// </summary>
        private int m_TargetNpcDataID;
        /// <summary>
        /// NPC数据ID
        /// </summary>
        public int TargetNpcDataID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TargetNpcDataID;
            }
            set
            {
                this.m_TargetNpcDataID = value;
            }
        }

        /// <summary>
        /// From column 48.
        /// </summary>
        private int m_MissionID;
        /// <summary>
        /// 任务ID
        /// </summary>
        public int MissionID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MissionID;
            }
            set
            {
                this.m_MissionID = value;
            }
        }

        /// <summary>
        /// Raw string from column 49. Like the other strings, it is never null once parsed.
        /// </summary>
        private string m_TxtTips;
        /// <summary>
        /// 前端标示，废弃，已被CodeId取代
        /// </summary>
        public string TxtTips
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TxtTips;
            }
            set
            {
                this.m_TxtTips = value;
            }
        }

        /// <summary>
        /// From column 50.
        /// </summary>
        private int m_UIID;
        /// <summary>
        /// 点击后打开界面的ID
        /// </summary>
        public int UIID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_UIID;
            }
            set
            {
                this.m_UIID = value;
            }
        }

        /// <summary>
        /// From column 51.
        /// </summary>
        private int m_SubUIID;
        /// <summary>
        /// 二级界面
        /// </summary>
        public int SubUIID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_SubUIID;
            }
            set
            {
                this.m_SubUIID = value;
            }
        }

        /// <summary>
        /// Raw string from column 52.
        /// </summary>
        private string m_ActivityTxtType;
        /// <summary>
        /// 活动文字类型(MgrRes表中ImageID替换名)
        /// </summary>
        public string ActivityTxtType
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ActivityTxtType;
            }
            set
            {
                this.m_ActivityTxtType = value;
            }
        }

        /// <summary>
        /// Raw string from column 53, kept exactly as written in the table.
        /// </summary>
        private string m_TimeDesc;
        /// <summary>
        /// 时间描述
        /// </summary>
        public string TimeDesc
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TimeDesc;
            }
            set
            {
                this.m_TimeDesc = value;
            }
        }

        /// <summary>
        /// From column 54.
        /// </summary>
        private int m_CopySceneID;
        /// <summary>
        /// 关联ID(历练-BattleID )
        /// </summary>
        public int CopySceneID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_CopySceneID;
            }
            set
            {
                this.m_CopySceneID = value;
            }
        }

        /// <summary>
        /// From column 55. It is stored as an int, so any integer in the cell is accepted.
        /// </summary>
        private int m_MopUpID;
        /// <summary>
        /// 扫荡(0 真不能扫荡 1 能扫荡)
        /// </summary>
        public int MopUpID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MopUpID;
            }
            set
            {
                this.m_MopUpID = value;
            }
        }

        /// <summary>
        /// From column 56.
        /// </summary>
        private int m_MopUpMDID;
        /// <summary>
        /// class文件对应ID
        /// </summary>
        public int MopUpMDID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MopUpMDID;
            }
            set
            {
                this.m_MopUpMDID = value;
            }
        }

        /// <summary>
        /// From column 57.
        /// </summary>
        private int m_TunSongIndex;
        /// <summary>
        /// 顿颂对应ID
        /// </summary>
        public int TunSongIndex
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_TunSongIndex;
            }
            set
            {
                this.m_TunSongIndex = value;
            }
        }

        /// <summary>
        /// Raw string from column 58.
        /// </summary>
        private string m_MenuIcon;
        /// <summary>
        /// 活动中斜左侧显示Icon替换名
        /// </summary>
        public string MenuIcon
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MenuIcon;
            }
            set
            {
                this.m_MenuIcon = value;
            }
        }

        /// <summary>
        /// Raw string from column 59.
        /// </summary>
        private string m_MenuIconName;
        /// <summary>
        /// 活动中斜左侧显示Name替换名
        /// </summary>
        public string MenuIconName
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_MenuIconName;
            }
            set
            {
                this.m_MenuIconName = value;
            }
        }

        /// <summary>
        /// From column 60. int.Parse reads the leading minus sign, so -1 is stored as -1.
        /// </summary>
        private int m_AfterSomeDayOpen;
        /// <summary>
        /// 0开服当天 大于0开服多少天后 -1 则全区全服开启开始时间
        /// </summary>
        public int AfterSomeDayOpen
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_AfterSomeDayOpen;
            }
            set
            {
                this.m_AfterSomeDayOpen = value;
            }
        }

        /// <summary>
        /// Raw string from column 61.
        /// </summary>
        private string m_BtnName;
        /// <summary>
        /// 按钮名称(客户端修改)
        /// </summary>
        public string BtnName
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_BtnName;
            }
            set
            {
                this.m_BtnName = value;
            }
        }

        /// <summary>
        /// Column 62, read with the same TRUE test.
        /// </summary>
        private bool m_IsSupportOtherWorld;
        /// <summary>
        /// 是否支持在小号社交的时候也能打开
        /// </summary>
        public bool IsSupportOtherWorld
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_IsSupportOtherWorld;
            }
            set
            {
                this.m_IsSupportOtherWorld = value;
            }
        }

        /// <summary>
        /// From column 63.
        /// </summary>
        private int m_FunctionBaseID;
        /// <summary>
        /// 玩法控制的ID
        /// </summary>
        public int FunctionBaseID
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_FunctionBaseID;
            }
            set
            {
                this.m_FunctionBaseID = value;
            }
        }

        /// <summary>
        /// Column 64, read with the same TRUE test.
        /// </summary>
        private bool m_IsStillShow;
        /// <summary>
        /// true 开启也要显示 false  开启了不显示
        /// </summary>
        public bool IsStillShow
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_IsStillShow;
            }
            set
            {
                this.m_IsStillShow = value;
            }
        }

        /// <summary>
        /// Receives the twenty columns 65 to 84 in order, so DropBtnIDList[0] is column 65 and
        /// DropBtnIDList[19] is column 84.
        /// </summary>
        private List<int> m_DropBtnIDList = new List<int>();
        /// <summary>
        /// 下拉按钮配置,在MgrRes表取ImageID与Image按顺序获得(对应活动二级界面、界面表格中按钮顺序)
        /// </summary>
        public List<int> DropBtnIDList
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_DropBtnIDList;
            }
            set
            {
                this.m_DropBtnIDList = value;
            }
        }

        /// <summary>
        /// Column 85 is the last one read, so any cells after it are ignored.
        /// </summary>
        private int m_DotId;
        /// <summary>
        /// 红点
        /// </summary>
        public int DotId
        {
            get
            {
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_DotId;
            }
            set
            {
                this.m_DotId = value;
            }
        }

        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init call. Init clears it
        /// afterwards, and the eager path never stores it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Takes one tab-separated row whose columns 0 to 85 match the fields in the fixed order
        /// shown below. Column 0 is the ID.
        /// </summary>
        public void Load(string dataRow)
        {
            // With delayed loading on, only the ID is parsed now and the whole row is kept for
            // Init. mIsInit stays false, so the first getter call does the rest.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row starting "1001\t", IndexOf('\t') is 4 and Substring(0, 4) gives
                // "1001". A row with no tab makes IndexOf return -1, and Substring then throws
                // ArgumentOutOfRangeException.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Split keeps blank cells as empty strings, so column indices stay fixed. A row with
            // fewer than 86 cells throws IndexOutOfRangeException at the first missing index.
            var items = dataRow.Split('\t');
            // int.Parse throws FormatException for a blank or non-numeric cell and
            // OverflowException outside the int range. Either exception leaves the fields partly
            // filled and mIsInit false.
            this.m_ID = int.Parse(items[0]);
            this.m_Name = items[1];
            this.m_ActivityType = int.Parse(items[2]);
            this.m_InitLogic = int.Parse(items[3]);
            this.m_OpenType = int.Parse(items[4]);
            this.m_MinLvlLimit = int.Parse(items[5]);
            this.m_MaxLvlLimit = int.Parse(items[6]);
            this.m_SortWeight = int.Parse(items[7]);
            this.m_icon = int.Parse(items[8]);
            this.m_IntroduceId = int.Parse(items[9]);
            this.m_RefreshType = int.Parse(items[10]);
            this.m_Rounds = int.Parse(items[11]);
            this.m_JoinCountId = int.Parse(items[12]);
            this.m_AddActivityId = int.Parse(items[13]);
            this.m_ActivityPoint = int.Parse(items[14]);
            this.m_TotalPoint = int.Parse(items[15]);
            // Only a cell reading TRUE in any letter case becomes true. Every other text becomes
            // false instead of throwing.
            this.m_CanJoinAfterDone = items[16].ToUpper().Equals("TRUE");
            this.m_OpenTimeType = int.Parse(items[17]);
            this.m_PrepareTime = int.Parse(items[18]);
            // Open and end columns alternate through 19 to 28, so each Add pair fills the same
            // index k in both lists.
            this.m_OpenTimeList.Add(int.Parse(items[19]));
            this.m_EndTimeList.Add(int.Parse(items[20]));
            this.m_OpenTimeList.Add(int.Parse(items[21]));
            this.m_EndTimeList.Add(int.Parse(items[22]));
            this.m_OpenTimeList.Add(int.Parse(items[23]));
            this.m_EndTimeList.Add(int.Parse(items[24]));
            this.m_OpenTimeList.Add(int.Parse(items[25]));
            this.m_EndTimeList.Add(int.Parse(items[26]));
            this.m_OpenTimeList.Add(int.Parse(items[27]));
            this.m_EndTimeList.Add(int.Parse(items[28]));
            this.m_JoinLimitType = int.Parse(items[29]);
            this.m_JoinLimit = int.Parse(items[30]);
            // Six reward ids are appended in column order, so RewardIDList[0] is column 31.
            this.m_RewardIDList.Add(int.Parse(items[31]));
            this.m_RewardIDList.Add(int.Parse(items[32]));
            this.m_RewardIDList.Add(int.Parse(items[33]));
            this.m_RewardIDList.Add(int.Parse(items[34]));
            this.m_RewardIDList.Add(int.Parse(items[35]));
            this.m_RewardIDList.Add(int.Parse(items[36]));
            this.m_IsRecommond = items[37].ToUpper().Equals("TRUE");
            this.m_IsRedPoint = items[38].ToUpper().Equals("TRUE");
            this.m_ActivityRewardType = int.Parse(items[39]);
            this.m_ShowType = int.Parse(items[40]);
            this.m_ShowLevel = int.Parse(items[41]);
            this.m_SearchType = int.Parse(items[42]);
            this.m_RechargeJudgment = int.Parse(items[43]);
            // InvariantCulture makes "12.5" parse as 12.5 even under a locale that writes decimals
            // with a comma. The int columns pass no culture.
            this.m_TargetNpcPosX = float.Parse(items[44], CultureInfo.InvariantCulture);
            this.m_TargetNpcPosZ = float.Parse(items[45], CultureInfo.InvariantCulture);
            this.m_TargetNpcSceneID = int.Parse(items[46]);
            this.m_TargetNpcDataID = int.Parse(items[47]);
            this.m_MissionID = int.Parse(items[48]);
            this.m_TxtTips = items[49];
            this.m_UIID = int.Parse(items[50]);
            this.m_SubUIID = int.Parse(items[51]);
            this.m_ActivityTxtType = items[52];
            this.m_TimeDesc = items[53];
            this.m_CopySceneID = int.Parse(items[54]);
            this.m_MopUpID = int.Parse(items[55]);
            this.m_MopUpMDID = int.Parse(items[56]);
            this.m_TunSongIndex = int.Parse(items[57]);
            this.m_MenuIcon = items[58];
            this.m_MenuIconName = items[59];
            this.m_AfterSomeDayOpen = int.Parse(items[60]);
            this.m_BtnName = items[61];
            this.m_IsSupportOtherWorld = items[62].ToUpper().Equals("TRUE");
            this.m_FunctionBaseID = int.Parse(items[63]);
            this.m_IsStillShow = items[64].ToUpper().Equals("TRUE");
            // Twenty consecutive columns, 65 to 84, are appended in order.
            this.m_DropBtnIDList.Add(int.Parse(items[65]));
            this.m_DropBtnIDList.Add(int.Parse(items[66]));
            this.m_DropBtnIDList.Add(int.Parse(items[67]));
            this.m_DropBtnIDList.Add(int.Parse(items[68]));
            this.m_DropBtnIDList.Add(int.Parse(items[69]));
            this.m_DropBtnIDList.Add(int.Parse(items[70]));
            this.m_DropBtnIDList.Add(int.Parse(items[71]));
            this.m_DropBtnIDList.Add(int.Parse(items[72]));
            this.m_DropBtnIDList.Add(int.Parse(items[73]));
            this.m_DropBtnIDList.Add(int.Parse(items[74]));
            this.m_DropBtnIDList.Add(int.Parse(items[75]));
            this.m_DropBtnIDList.Add(int.Parse(items[76]));
            this.m_DropBtnIDList.Add(int.Parse(items[77]));
            this.m_DropBtnIDList.Add(int.Parse(items[78]));
            this.m_DropBtnIDList.Add(int.Parse(items[79]));
            this.m_DropBtnIDList.Add(int.Parse(items[80]));
            this.m_DropBtnIDList.Add(int.Parse(items[81]));
            this.m_DropBtnIDList.Add(int.Parse(items[82]));
            this.m_DropBtnIDList.Add(int.Parse(items[83]));
            this.m_DropBtnIDList.Add(int.Parse(items[84]));
            this.m_DotId = int.Parse(items[85]);
            // Set last, after every column has parsed, so getters never call Init on this path,
            // where dataRow was never stored.
            this.mIsInit = true;
        }

        /// <summary>
        /// Returns the ID from Load without triggering Init, so it is usable straight after a
        /// delayed Load.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// False until all columns are parsed. It is set at the end of eager Load or of Init, and
        /// every getter except ID tests it.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Parses columns 1 to 85 from the stored row, with the same order and types as eager Load.
        /// Column 0 is skipped because Load already set m_ID.
        /// </summary>
        private void Init()
        {
            // If any cell fails to parse, the exception escapes before mIsInit and dataRow are
            // reset, so the next getter call parses the same row again.
            var items = this.dataRow.Split('\t');
            this.m_Name = items[1];
            this.m_ActivityType = int.Parse(items[2]);
            this.m_InitLogic = int.Parse(items[3]);
            this.m_OpenType = int.Parse(items[4]);
            this.m_MinLvlLimit = int.Parse(items[5]);
            this.m_MaxLvlLimit = int.Parse(items[6]);
            this.m_SortWeight = int.Parse(items[7]);
            this.m_icon = int.Parse(items[8]);
            this.m_IntroduceId = int.Parse(items[9]);
            this.m_RefreshType = int.Parse(items[10]);
            this.m_Rounds = int.Parse(items[11]);
            this.m_JoinCountId = int.Parse(items[12]);
            this.m_AddActivityId = int.Parse(items[13]);
            this.m_ActivityPoint = int.Parse(items[14]);
            this.m_TotalPoint = int.Parse(items[15]);
            this.m_CanJoinAfterDone = items[16].ToUpper().Equals("TRUE");
            this.m_OpenTimeType = int.Parse(items[17]);
            this.m_PrepareTime = int.Parse(items[18]);
            // Same interleaving as in Load: odd columns 19 to 27 go to the open list, even columns
            // 20 to 28 to the end list.
            this.m_OpenTimeList.Add(int.Parse(items[19]));
            this.m_EndTimeList.Add(int.Parse(items[20]));
            this.m_OpenTimeList.Add(int.Parse(items[21]));
            this.m_EndTimeList.Add(int.Parse(items[22]));
            this.m_OpenTimeList.Add(int.Parse(items[23]));
            this.m_EndTimeList.Add(int.Parse(items[24]));
            this.m_OpenTimeList.Add(int.Parse(items[25]));
            this.m_EndTimeList.Add(int.Parse(items[26]));
            this.m_OpenTimeList.Add(int.Parse(items[27]));
            this.m_EndTimeList.Add(int.Parse(items[28]));
            this.m_JoinLimitType = int.Parse(items[29]);
            this.m_JoinLimit = int.Parse(items[30]);
            this.m_RewardIDList.Add(int.Parse(items[31]));
            this.m_RewardIDList.Add(int.Parse(items[32]));
            this.m_RewardIDList.Add(int.Parse(items[33]));
            this.m_RewardIDList.Add(int.Parse(items[34]));
            this.m_RewardIDList.Add(int.Parse(items[35]));
            this.m_RewardIDList.Add(int.Parse(items[36]));
            this.m_IsRecommond = items[37].ToUpper().Equals("TRUE");
            this.m_IsRedPoint = items[38].ToUpper().Equals("TRUE");
            this.m_ActivityRewardType = int.Parse(items[39]);
            this.m_ShowType = int.Parse(items[40]);
            this.m_ShowLevel = int.Parse(items[41]);
            this.m_SearchType = int.Parse(items[42]);
            this.m_RechargeJudgment = int.Parse(items[43]);
            // The same invariant-culture parse as in Load, so both loading modes read a cell
            // identically.
            this.m_TargetNpcPosX = float.Parse(items[44], CultureInfo.InvariantCulture);
            this.m_TargetNpcPosZ = float.Parse(items[45], CultureInfo.InvariantCulture);
            this.m_TargetNpcSceneID = int.Parse(items[46]);
            this.m_TargetNpcDataID = int.Parse(items[47]);
            this.m_MissionID = int.Parse(items[48]);
            this.m_TxtTips = items[49];
            this.m_UIID = int.Parse(items[50]);
            this.m_SubUIID = int.Parse(items[51]);
            this.m_ActivityTxtType = items[52];
            this.m_TimeDesc = items[53];
            this.m_CopySceneID = int.Parse(items[54]);
            this.m_MopUpID = int.Parse(items[55]);
            this.m_MopUpMDID = int.Parse(items[56]);
            this.m_TunSongIndex = int.Parse(items[57]);
            this.m_MenuIcon = items[58];
            this.m_MenuIconName = items[59];
            this.m_AfterSomeDayOpen = int.Parse(items[60]);
            this.m_BtnName = items[61];
            this.m_IsSupportOtherWorld = items[62].ToUpper().Equals("TRUE");
            this.m_FunctionBaseID = int.Parse(items[63]);
            this.m_IsStillShow = items[64].ToUpper().Equals("TRUE");
            // Twenty drop button ids, columns 65 to 84, appended in order.
            this.m_DropBtnIDList.Add(int.Parse(items[65]));
            this.m_DropBtnIDList.Add(int.Parse(items[66]));
            this.m_DropBtnIDList.Add(int.Parse(items[67]));
            this.m_DropBtnIDList.Add(int.Parse(items[68]));
            this.m_DropBtnIDList.Add(int.Parse(items[69]));
            this.m_DropBtnIDList.Add(int.Parse(items[70]));
            this.m_DropBtnIDList.Add(int.Parse(items[71]));
            this.m_DropBtnIDList.Add(int.Parse(items[72]));
            this.m_DropBtnIDList.Add(int.Parse(items[73]));
            this.m_DropBtnIDList.Add(int.Parse(items[74]));
            this.m_DropBtnIDList.Add(int.Parse(items[75]));
            this.m_DropBtnIDList.Add(int.Parse(items[76]));
            this.m_DropBtnIDList.Add(int.Parse(items[77]));
            this.m_DropBtnIDList.Add(int.Parse(items[78]));
            this.m_DropBtnIDList.Add(int.Parse(items[79]));
            this.m_DropBtnIDList.Add(int.Parse(items[80]));
            this.m_DropBtnIDList.Add(int.Parse(items[81]));
            this.m_DropBtnIDList.Add(int.Parse(items[82]));
            this.m_DropBtnIDList.Add(int.Parse(items[83]));
            this.m_DropBtnIDList.Add(int.Parse(items[84]));
            this.m_DotId = int.Parse(items[85]);
            // Set only after the last column parses, so a failure earlier in the row leaves
            // getters calling Init again.
            this.mIsInit = true;
            // Releases the stored row once it is parsed. mIsInit now keeps Init from running
            // again, so the text is no longer needed.
            this.dataRow = string.Empty;
        }
    }
}
