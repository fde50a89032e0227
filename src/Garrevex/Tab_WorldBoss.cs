/*
 * Holds one row of a tab-separated table with 83 columns and exposes each column as a typed
 * property. Load receives the row text. When DataProvider.IsDelayLoad is set, Load keeps the raw
 * string and parses only the leading Id; otherwise it parses every column at once. Every getter
 * except Id checks mIsInit and, on the first read, calls Init, which parses the kept string with
 * the same column map and then drops it. Load must run before any getter other than Id, and the
 * column positions in Load and Init must stay identical.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
    /// <summary>
    /// 世界BOSS
    /// </summary>
    public class Tab_WorldBoss : IDataUnit 
    {
        /// <summary>
        /// Static shortcut to DataInstance&lt;Tab_WorldBoss&gt;.Instance, so callers can reach that
        /// shared object through Tab_WorldBoss itself without naming the generic type.
        /// </summary>
        public static DataInstance<Tab_WorldBoss> Instance
        {
            get { return DataInstance<Tab_WorldBoss>.Instance; }
        }

        #region Variables for internal use
        /// <summary>
        /// Set by Load in both load modes, so the Id getter never needs to call Init.
        /// </summary>
        private int m_Id;
        private int m_Type;
        private int m_Param;
        private int m_Class;
        private int m_FakeObjID;
        private int m_VIPLimit;
        private int m_CostItemID;
        private int m_CostNum;
        private int m_MoneyType;
        private int m_MoneyCost;
        /// <summary>
        /// The list fields start empty, and a parse only ever appends to them; nothing clears them.
        /// The fixed sizes after parsing, such as eight entries here, therefore assume the list was
        /// empty before the parse.
        /// </summary>
        private List<int> m_ShowItemIDList = new List<int>();
        private int m_SceneID;
        /// <summary>
        /// Position and facing come from columns 19 to 21, the only float columns. They are parsed
        /// with the invariant culture, so the decimal separator in the data is always a dot.
        /// </summary>
        private float m_PosX;
        private float m_PosZ;
        private float m_FaceDir;
        private int m_RefreshType;
        private int m_RefreshParam;
        private int m_Tired;
        private List<int> m_SureDropItemIDList = new List<int>();
        private int m_PKDistance;
        /// <summary>
        /// Raw text of column 29 with no conversion. An empty cell gives an empty string, not null.
        /// </summary>
        private string m_Icon;
        private int m_LevelLimit;
        /// <summary>
        /// Columns 31 and 43 become true only when the cell equals TRUE ignoring case; any other
        /// text gives false.
        /// </summary>
        private bool m_IsSystemBroadcast;
        /// <summary>
        /// Column 32 is the only 64-bit column and is parsed with long.Parse, so a value such as
        /// 3000000000, which is above int.MaxValue, loads without overflow.
        /// </summary>
        private long m_MaxHP;
        private int m_PAttack;
        private int m_PMDefense;
        private int m_Hit;
        private int m_Dodge;
        private int m_Penetrate;
        private int m_Tenacity;
        private int m_SecDropBox;
        private int m_AwardType;
        private int m_ShowSkill;
        private int m_WorldBossKillMFid;
        private bool m_IsFirstKillShow;
        private int m_GetRewardMdId;
        private List<int> m_FirstKillItemIDList = new List<int>();
        private List<int> m_KillItemIDList = new List<int>();
        private List<int> m_FirstKillItemCountList = new List<int>();
        private List<int> m_KillItemCountList = new List<int>();
        private int m_BossFirstKillFakeObjID;
        private int m_RealIndex;
        private int m_EquipmentOorder;
        private int m_KillCountMDid;
        private int m_BossMoney;
        private int m_GetMoneyType;
        private int m_YuanShenLevel;
        private int m_OfflineExp;
        private int m_WorldServerType;
        private int m_RefreshLevel;
        private int m_GoldAttackIce;
        private int m_GoldDefenceIce;
        private int m_GoldAttackFire;
        private int m_GoldDefenceFire;
        private int m_GoldAttackThunder;
        private int m_GoldDefenceThunder;
        private int m_GoldAttackElectric;
        private int m_GoldDefencekElectric;
        private int m_GoldAttackForst;
        private int m_GoldDefenceForst;
        private int m_GoldAttackSnow;
        private int m_GoldDefenceSnow;
        /// <summary>
        /// Stays false until a full parse has run. Load sets it only on the eager path, and Init
        /// sets it after a delayed parse. Every getter except Id tests it.
        /// </summary>
        private bool mIsInit;
        #endregion

        #region Properties
        /// <summary>
        /// Data id
        /// </summary>
        public int Id
        {
            // Returns the stored value without the mIsInit check, because Load already parsed
            // column 0 in either mode.
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            // Column 1. If the row was loaded lazily, this first read parses the whole kept row,
            // not only this column, so the cost of all 83 columns falls on whichever getter is
            // read first.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Type;
            }
            // Setters write the field but leave mIsInit unchanged. While a lazily loaded row is
            // still unparsed, the next getter call therefore runs Init and replaces a value set
            // here with the value from column 1.
            set
            {
                this.m_Type = value;
            }
        }
        /// <summary>
        /// 参数
        /// </summary>
        public int Param
        {
            // Column 2, parsed with int.Parse. A blank cell makes Load or Init throw
            // FormatException rather than give zero.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Param;
            }
            set
            {
                this.m_Param = value;
            }
        }
        /// <summary>
        /// 职业
        /// </summary>
        public int Class
        {
            // Column 3, stored as a plain int with no range check.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Class;
            }
            set
            {
                this.m_Class = value;
            }
        }
        /// <summary>
        /// 创建模型ID
        /// </summary>
        public int FakeObjID
        {
            // Column 4. BossFirstKillFakeObjID is a separate value read from column 61; the two
            // are never combined in this class.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_FakeObjID;
            }
            set
            {
                this.m_FakeObjID = value;
            }
        }
        /// <summary>
        /// 进入所需的VIP等级
        /// </summary>
        public int VIPLimit
        {
            // Column 5, returned exactly as parsed, with no comparison against anything else here.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_VIPLimit;
            }
            set
            {
                this.m_VIPLimit = value;
            }
        }
        /// <summary>
        /// 消耗的物品ID
        /// </summary>
        public int CostItemID
        {
            // Column 6. CostNum comes from the next column, 7.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_CostItemID;
            }
            set
            {
                this.m_CostItemID = value;
            }
        }
        /// <summary>
        /// 消耗的物品个数
        /// </summary>
        public int CostNum
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_CostNum;
            }
            set
            {
                this.m_CostNum = value;
            }
        }
        /// <summary>
        /// 消耗的货币类型，0钻石，1铜币，2绑钻
        /// </summary>
        public int MoneyType
        {
            // Column 8. The getter does not check that the value is one of the codes listed in its
            // summary, so any parsed int, including 5 or -1, is returned as is.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_MoneyType;
            }
            set
            {
                this.m_MoneyType = value;
            }
        }
        /// <summary>
        /// 消耗的货币总量
        /// </summary>
        public int MoneyCost
        {
            // Column 9. It is separate from the item cost in columns 6 and 7, so a row can carry
            // both an item cost and a money cost.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_MoneyCost;
            }
            set
            {
                this.m_MoneyCost = value;
            }
        }
        /// <summary>
        /// 展示掉落物品列表
        /// </summary>
        public List<int> ShowItemIDList
        {
            // Eight entries from columns 10 to 17, in column order. Zero-valued cells are kept as
            // entries rather than skipped. The getter returns the list object held in the field,
            // so a caller's changes to it stay in this row.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_ShowItemIDList;
            }
            set
            {
                this.m_ShowItemIDList = value;
            }
        }
        /// <summary>
        /// 场景ID
        /// </summary>
        public int SceneID
        {
            // Column 18, the int just before the float columns 19 to 21.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_SceneID;
            }
            set
            {
                this.m_SceneID = value;
            }
        }
        /// <summary>
        /// POSX
        /// </summary>
        public float PosX
        {
            // Column 19. With the invariant culture, a cell such as 12.5 parses as twelve and a
            // half even on a machine whose locale uses a comma as the decimal separator.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_PosX;
            }
            set
            {
                this.m_PosX = value;
            }
        }
        /// <summary>
        /// POSZ
        /// </summary>
        public float PosZ
        {
            // Column 20. The row has no Y column, so only X and Z are stored.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_PosZ;
            }
            set
            {
                this.m_PosZ = value;
            }
        }
        /// <summary>
        /// 面朝方向
        /// </summary>
        public float FaceDir
        {
            // Column 21, a float stored as parsed, with no normalisation to any angle range.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_FaceDir;
            }
            set
            {
                this.m_FaceDir = value;
            }
        }
        /// <summary>
        /// 刷新类型
        /// </summary>
        public int RefreshType
        {
            // Column 22. RefreshParam and RefreshLevel come from columns 23 and 70.
            get
            {
                if (!this.mIsInit)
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
        /// 刷新参数
        /// </summary>
        public int RefreshParam
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_RefreshParam;
            }
            set
            {
                this.m_RefreshParam = value;
            }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public int Tired
        {
            // Column 24, a plain int.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Tired;
            }
            set
            {
                this.m_Tired = value;
            }
        }
        /// <summary>
        /// 必定掉落物品列表
        /// </summary>
        public List<int> SureDropItemIDList
        {
            // Three entries from columns 25 to 27. As with the other lists, a parse appends to the
            // existing list object rather than replacing it.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_SureDropItemIDList;
            }
            set
            {
                this.m_SureDropItemIDList = value;
            }
        }
        /// <summary>
        /// PK距离
        /// </summary>
        public int PKDistance
        {
            // Column 28, an int, unlike the float position columns before it.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_PKDistance;
            }
            set
            {
                this.m_PKDistance = value;
            }
        }
        /// <summary>
        /// 头像
        /// </summary>
        public string Icon
        {
            // Column 29 as raw text. It is the only column taken without conversion, so its
            // content can never cause a format error.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Icon;
            }
            set
            {
                this.m_Icon = value;
            }
        }
        /// <summary>
        /// 等级限制
        /// </summary>
        public int LevelLimit
        {
            // Column 30, returned as parsed.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_LevelLimit;
            }
            set
            {
                this.m_LevelLimit = value;
            }
        }
        /// <summary>
        /// IsSystemBroadcast
        /// </summary>
        public bool IsSystemBroadcast
        {
            // Column 31. TRUE, true and True all give true, while 1, yes or an empty cell give
            // false.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_IsSystemBroadcast;
            }
            set
            {
                this.m_IsSystemBroadcast = value;
            }
        }
        /// <summary>
        /// MaxHP
        /// </summary>
        public long MaxHP
        {
            // Column 32, returned as long, so assigning it to an int needs an explicit cast.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_MaxHP;
            }
            set
            {
                this.m_MaxHP = value;
            }
        }
        /// <summary>
        /// 普通攻击
        /// </summary>
        public int PAttack
        {
            // Column 33; PMDefense follows in column 34.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_PAttack;
            }
            set
            {
                this.m_PAttack = value;
            }
        }
        /// <summary>
        /// 魔法防御
        /// </summary>
        public int PMDefense
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_PMDefense;
            }
            set
            {
                this.m_PMDefense = value;
            }
        }
        /// <summary>
        /// 命中
        /// </summary>
        public int Hit
        {
            // Hit, Dodge, Penetrate and Tenacity come from columns 35 to 38, in that order.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Hit;
            }
            set
            {
                this.m_Hit = value;
            }
        }
        /// <summary>
        /// 闪避
        /// </summary>
        public int Dodge
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Dodge;
            }
            set
            {
                this.m_Dodge = value;
            }
        }
        /// <summary>
        /// 穿透
        /// </summary>
        public int Penetrate
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Penetrate;
            }
            set
            {
                this.m_Penetrate = value;
            }
        }
        /// <summary>
        /// 韧性
        /// </summary>
        public int Tenacity
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_Tenacity;
            }
            set
            {
                this.m_Tenacity = value;
            }
        }
        /// <summary>
        /// 二次掉落宝箱
        /// </summary>
        public int SecDropBox
        {
            // Column 39; AwardType follows in column 40.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_SecDropBox;
            }
            set
            {
                this.m_SecDropBox = value;
            }
        }
        /// <summary>
        /// 奖励方式是个位是否开箱
        /// </summary>
        public int AwardType
        {
            // Column 40, returned whole; this class does no digit extraction. For a stored 21, the
            // getter returns 21, and the units digit named in the summary would be 21 % 10 = 1.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_AwardType;
            }
            set
            {
                this.m_AwardType = value;
            }
        }
        /// <summary>
        /// 技能展示
        /// </summary>
        public int ShowSkill
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_ShowSkill;
            }
            set
            {
                this.m_ShowSkill = value;
            }
        }
        /// <summary>
        /// 击杀全服称号id
        /// </summary>
        public int WorldBossKillMFid
        {
            // Column 42.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_WorldBossKillMFid;
            }
            set
            {
                this.m_WorldBossKillMFid = value;
            }
        }
        /// <summary>
        /// 是否是首杀奖励展示
        /// </summary>
        public bool IsFirstKillShow
        {
            // Column 43, parsed with the same case-insensitive TRUE test as column 31.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_IsFirstKillShow;
            }
            set
            {
                this.m_IsFirstKillShow = value;
            }
        }
        /// <summary>
        /// 获取奖励的模版ID
        /// </summary>
        public int GetRewardMdId
        {
            // Column 44, the last scalar before the four reward lists.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GetRewardMdId;
            }
            set
            {
                this.m_GetRewardMdId = value;
            }
        }
        /// <summary>
        /// 首杀奖励物品ID
        /// </summary>
        public List<int> FirstKillItemIDList
        {
            // Four entries from columns 45 to 48. Entry i pairs by position with
            // FirstKillItemCountList entry i, which comes from column 53 + i; for index 2, that is
            // columns 47 and 55.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_FirstKillItemIDList;
            }
            set
            {
                this.m_FirstKillItemIDList = value;
            }
        }
        /// <summary>
        /// 击杀奖励物品ID
        /// </summary>
        public List<int> KillItemIDList
        {
            // Four entries from columns 49 to 52. They pair by index with KillItemCountList from
            // columns 57 to 60, so index 0 is columns 49 and 57.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_KillItemIDList;
            }
            set
            {
                this.m_KillItemIDList = value;
            }
        }
        /// <summary>
        /// 首杀奖励物品数量
        /// </summary>
        public List<int> FirstKillItemCountList
        {
            // Columns 53 to 56. The counts sit after both ID blocks rather than next to their IDs,
            // so IDs and counts line up only by list index, not by column adjacency.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_FirstKillItemCountList;
            }
            set
            {
                this.m_FirstKillItemCountList = value;
            }
        }
        /// <summary>
        /// 击杀奖励物品数量
        /// </summary>
        public List<int> KillItemCountList
        {
            // Columns 57 to 60, the last list in the row.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_KillItemCountList;
            }
            set
            {
                this.m_KillItemCountList = value;
            }
        }
        /// <summary>
        /// 世界boss首杀后使用的模型
        /// </summary>
        public int BossFirstKillFakeObjID
        {
            // Column 61, a separate value from FakeObjID in column 4.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_BossFirstKillFakeObjID;
            }
            set
            {
                this.m_BossFirstKillFakeObjID = value;
            }
        }
        /// <summary>
        /// 真序号
        /// </summary>
        public int RealIndex
        {
            // Column 62, distinct from Id in column 0.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_RealIndex;
            }
            set
            {
                this.m_RealIndex = value;
            }
        }
        /// <summary>
        /// 装备开启序号
        /// </summary>
        public int EquipmentOorder
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_EquipmentOorder;
            }
            set
            {
                this.m_EquipmentOorder = value;
            }
        }
        /// <summary>
        /// 击杀计数模版ID
        /// </summary>
        public int KillCountMDid
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_KillCountMDid;
            }
            set
            {
                this.m_KillCountMDid = value;
            }
        }
        /// <summary>
        /// BOSS所在地图钱袋基础个数
        /// </summary>
        public int BossMoney
        {
            // Column 65. GetMoneyType follows in column 66, then YuanShenLevel, OfflineExp,
            // WorldServerType and RefreshLevel in columns 67 to 70.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_BossMoney;
            }
            set
            {
                this.m_BossMoney = value;
            }
        }
        /// <summary>
        /// BOSS地图钱袋获取类型
        /// </summary>
        public int GetMoneyType
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GetMoneyType;
            }
            set
            {
                this.m_GetMoneyType = value;
            }
        }
        /// <summary>
        /// BOSS原身等级
        /// </summary>
        public int YuanShenLevel
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_YuanShenLevel;
            }
            set
            {
                this.m_YuanShenLevel = value;
            }
        }
        /// <summary>
        /// 离线经验
        /// </summary>
        public int OfflineExp
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_OfflineExp;
            }
            set
            {
                this.m_OfflineExp = value;
            }
        }
        /// <summary>
        /// 世界服类型
        /// </summary>
        public int WorldServerType
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_WorldServerType;
            }
            set
            {
                this.m_WorldServerType = value;
            }
        }
        /// <summary>
        /// 刷新等级
        /// </summary>
        public int RefreshLevel
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_RefreshLevel;
            }
            set
            {
                this.m_RefreshLevel = value;
            }
        }
        /// <summary>
        /// 物理降抗冰抗万分比
        /// </summary>
        public int GoldAttackIce
        {
            // Columns 71 to 82 alternate attack and defence values for six pairs named Ice, Fire,
            // Thunder, Electric, Forst and Snow. Each value is the raw int, and nothing here
            // divides by 10000, so a stored 2500 is returned as 2500.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldAttackIce;
            }
            set
            {
                this.m_GoldAttackIce = value;
            }
        }
        /// <summary>
        /// 冰冻金身
        /// </summary>
        public int GoldDefenceIce
        {
            // Column 72, the defence half of the Ice pair. Each later defence column is one past
            // its attack column.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldDefenceIce;
            }
            set
            {
                this.m_GoldDefenceIce = value;
            }
        }
        /// <summary>
        /// 物理降抗火抗万分比
        /// </summary>
        public int GoldAttackFire
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldAttackFire;
            }
            set
            {
                this.m_GoldAttackFire = value;
            }
        }
        /// <summary>
        /// 烈火金身
        /// </summary>
        public int GoldDefenceFire
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldDefenceFire;
            }
            set
            {
                this.m_GoldDefenceFire = value;
            }
        }
        /// <summary>
        /// 物理降抗雷抗万分比
        /// </summary>
        public int GoldAttackThunder
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldAttackThunder;
            }
            set
            {
                this.m_GoldAttackThunder = value;
            }
        }
        /// <summary>
        /// 雷霆金身
        /// </summary>
        public int GoldDefenceThunder
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldDefenceThunder;
            }
            set
            {
                this.m_GoldDefenceThunder = value;
            }
        }
        /// <summary>
        /// 物理降抗电抗万分比
        /// </summary>
        public int GoldAttackElectric
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldAttackElectric;
            }
            set
            {
                this.m_GoldAttackElectric = value;
            }
        }
        /// <summary>
        /// 电光火石金身
        /// </summary>
        public int GoldDefencekElectric
        {
            // Column 78. The property name has a k before Electric, so any lookup by name must use
            // GoldDefencekElectric as written.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldDefencekElectric;
            }
            set
            {
                this.m_GoldDefencekElectric = value;
            }
        }
        /// <summary>
        /// 物理降抗风抗万分比
        /// </summary>
        public int GoldAttackForst
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldAttackForst;
            }
            set
            {
                this.m_GoldAttackForst = value;
            }
        }
        /// <summary>
        /// 疾风金身
        /// </summary>
        public int GoldDefenceForst
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldDefenceForst;
            }
            set
            {
                this.m_GoldDefenceForst = value;
            }
        }
        /// <summary>
        /// 物理降抗雪抗万分比
        /// </summary>
        public int GoldAttackSnow
        {
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldAttackSnow;
            }
            set
            {
                this.m_GoldAttackSnow = value;
            }
        }
        /// <summary>
        /// 漫天飞雪金身
        /// </summary>
        public int GoldDefenceSnow
        {
            // Column 82, the last column read. Any further cells in the row are ignored.
            get
            {
                if (!this.mIsInit)
                {
					this.Init();
                }                
                return this.m_GoldDefenceSnow;
            }
            set
            {
                this.m_GoldDefenceSnow = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize an instance
        /// </summary>
        /// <param name="dataRow">a string of a data row</param>
        public void Load(string dataRow)
        {
            // Delayed mode keeps the row whole and parses only the Id before the first tab.
            // Because mIsInit stays false, the first getter call other than Id runs Init.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // IndexOf('\t') marks the end of column 0. For a row starting 101 followed by a
                // tab, it returns 3, and Substring(0, 3) yields 101. A row with no tab gives -1,
                // and Substring throws ArgumentOutOfRangeException.
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Eager path. Split keeps empty cells, so column positions stay fixed. A row with
            // fewer than 83 cells throws IndexOutOfRangeException partway through, after the
            // earlier fields have already been written.
            string[] args = dataRow.Split('\t');
            
            this.m_Id = int.Parse(args[0]);
            this.m_Type = int.Parse(args[1]);
            this.m_Param = int.Parse(args[2]);
            this.m_Class = int.Parse(args[3]);
            this.m_FakeObjID = int.Parse(args[4]);
            this.m_VIPLimit = int.Parse(args[5]);
            this.m_CostItemID = int.Parse(args[6]);
            this.m_CostNum = int.Parse(args[7]);
            this.m_MoneyType = int.Parse(args[8]);
            this.m_MoneyCost = int.Parse(args[9]);
            // Appends in column order, so ShowItemIDList[0] is column 10 and ShowItemIDList[7] is
            // column 17.
            this.m_ShowItemIDList.Add(int.Parse(args[10]));
            this.m_ShowItemIDList.Add(int.Parse(args[11]));
            this.m_ShowItemIDList.Add(int.Parse(args[12]));
            this.m_ShowItemIDList.Add(int.Parse(args[13]));
            this.m_ShowItemIDList.Add(int.Parse(args[14]));
            this.m_ShowItemIDList.Add(int.Parse(args[15]));
            this.m_ShowItemIDList.Add(int.Parse(args[16]));
            this.m_ShowItemIDList.Add(int.Parse(args[17]));
            this.m_SceneID = int.Parse(args[18]);
            this.m_PosX = float.Parse(args[19], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(args[20], CultureInfo.InvariantCulture);
            this.m_FaceDir = float.Parse(args[21], CultureInfo.InvariantCulture);
            this.m_RefreshType = int.Parse(args[22]);
            this.m_RefreshParam = int.Parse(args[23]);
            this.m_Tired = int.Parse(args[24]);
            this.m_SureDropItemIDList.Add(int.Parse(args[25]));
            this.m_SureDropItemIDList.Add(int.Parse(args[26]));
            this.m_SureDropItemIDList.Add(int.Parse(args[27]));
            this.m_PKDistance = int.Parse(args[28]);
            this.m_Icon = args[29];
            this.m_LevelLimit = int.Parse(args[30]);
            this.m_IsSystemBroadcast = args[31].ToUpper().Equals("TRUE");
            this.m_MaxHP = long.Parse(args[32]);
            this.m_PAttack = int.Parse(args[33]);
            this.m_PMDefense = int.Parse(args[34]);
            this.m_Hit = int.Parse(args[35]);
            this.m_Dodge = int.Parse(args[36]);
            this.m_Penetrate = int.Parse(args[37]);
            this.m_Tenacity = int.Parse(args[38]);
            this.m_SecDropBox = int.Parse(args[39]);
            this.m_AwardType = int.Parse(args[40]);
            this.m_ShowSkill = int.Parse(args[41]);
            this.m_WorldBossKillMFid = int.Parse(args[42]);
            this.m_IsFirstKillShow = args[43].ToUpper().Equals("TRUE");
            this.m_GetRewardMdId = int.Parse(args[44]);
            // The first-kill ID block begins here. Its counts start eight columns later, at 53.
            this.m_FirstKillItemIDList.Add(int.Parse(args[45]));
            this.m_FirstKillItemIDList.Add(int.Parse(args[46]));
            this.m_FirstKillItemIDList.Add(int.Parse(args[47]));
            this.m_FirstKillItemIDList.Add(int.Parse(args[48]));
            this.m_KillItemIDList.Add(int.Parse(args[49]));
            this.m_KillItemIDList.Add(int.Parse(args[50]));
            this.m_KillItemIDList.Add(int.Parse(args[51]));
            this.m_KillItemIDList.Add(int.Parse(args[52]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[53]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[54]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[55]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[56]));
            this.m_KillItemCountList.Add(int.Parse(args[57]));
            this.m_KillItemCountList.Add(int.Parse(args[58]));
            this.m_KillItemCountList.Add(int.Parse(args[59]));
            this.m_KillItemCountList.Add(int.Parse(args[60]));
            this.m_BossFirstKillFakeObjID = int.Parse(args[61]);
            this.m_RealIndex = int.Parse(args[62]);
            this.m_EquipmentOorder = int.Parse(args[63]);
            this.m_KillCountMDid = int.Parse(args[64]);
            this.m_BossMoney = int.Parse(args[65]);
            this.m_GetMoneyType = int.Parse(args[66]);
            this.m_YuanShenLevel = int.Parse(args[67]);
            this.m_OfflineExp = int.Parse(args[68]);
            this.m_WorldServerType = int.Parse(args[69]);
            this.m_RefreshLevel = int.Parse(args[70]);
            this.m_GoldAttackIce = int.Parse(args[71]);
            this.m_GoldDefenceIce = int.Parse(args[72]);
            this.m_GoldAttackFire = int.Parse(args[73]);
            this.m_GoldDefenceFire = int.Parse(args[74]);
            this.m_GoldAttackThunder = int.Parse(args[75]);
            this.m_GoldDefenceThunder = int.Parse(args[76]);
            this.m_GoldAttackElectric = int.Parse(args[77]);
            this.m_GoldDefencekElectric = int.Parse(args[78]);
            this.m_GoldAttackForst = int.Parse(args[79]);
            this.m_GoldDefenceForst = int.Parse(args[80]);
            this.m_GoldAttackSnow = int.Parse(args[81]);
            this.m_GoldDefenceSnow = int.Parse(args[82]);
            // Marks the row fully parsed so getters skip Init. On this path, dataRow stays at its
            // initial empty value.
            this.mIsInit = true;
        }        

        /// <summary>
        /// Returns Id through the property, which never triggers Init, so it costs the same in both
        /// load modes.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }

        #endregion
        
        #region Private methods
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; it is empty at every
        /// other time.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Init an instance
        /// </summary>
        private void Init()
        {
			// Needs a prior delayed Load. If dataRow is empty, Split returns one empty cell, and
			// args[1] throws IndexOutOfRangeException.
			string[] args = this.dataRow.Split('\t');
            
            // Column 0 is skipped because Load already set m_Id. From here on, the column map must
            // match Load's eager path exactly.
            this.m_Type = int.Parse(args[1]);
            this.m_Param = int.Parse(args[2]);
            this.m_Class = int.Parse(args[3]);
            this.m_FakeObjID = int.Parse(args[4]);
            this.m_VIPLimit = int.Parse(args[5]);
            this.m_CostItemID = int.Parse(args[6]);
            this.m_CostNum = int.Parse(args[7]);
            this.m_MoneyType = int.Parse(args[8]);
            this.m_MoneyCost = int.Parse(args[9]);
            // In delayed mode the lists are still empty here, because Load returned before
            // touching them, so each ends up with the same count as on the eager path.
            this.m_ShowItemIDList.Add(int.Parse(args[10]));
            this.m_ShowItemIDList.Add(int.Parse(args[11]));
            this.m_ShowItemIDList.Add(int.Parse(args[12]));
            this.m_ShowItemIDList.Add(int.Parse(args[13]));
            this.m_ShowItemIDList.Add(int.Parse(args[14]));
            this.m_ShowItemIDList.Add(int.Parse(args[15]));
            this.m_ShowItemIDList.Add(int.Parse(args[16]));
            this.m_ShowItemIDList.Add(int.Parse(args[17]));
            this.m_SceneID = int.Parse(args[18]);
            this.m_PosX = float.Parse(args[19], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(args[20], CultureInfo.InvariantCulture);
            this.m_FaceDir = float.Parse(args[21], CultureInfo.InvariantCulture);
            this.m_RefreshType = int.Parse(args[22]);
            this.m_RefreshParam = int.Parse(args[23]);
            this.m_Tired = int.Parse(args[24]);
            this.m_SureDropItemIDList.Add(int.Parse(args[25]));
            this.m_SureDropItemIDList.Add(int.Parse(args[26]));
            this.m_SureDropItemIDList.Add(int.Parse(args[27]));
            this.m_PKDistance = int.Parse(args[28]);
            this.m_Icon = args[29];
            this.m_LevelLimit = int.Parse(args[30]);
            this.m_IsSystemBroadcast = args[31].ToUpper().Equals("TRUE");
            this.m_MaxHP = long.Parse(args[32]);
            this.m_PAttack = int.Parse(args[33]);
            this.m_PMDefense = int.Parse(args[34]);
            this.m_Hit = int.Parse(args[35]);
            this.m_Dodge = int.Parse(args[36]);
            this.m_Penetrate = int.Parse(args[37]);
            this.m_Tenacity = int.Parse(args[38]);
            this.m_SecDropBox = int.Parse(args[39]);
            this.m_AwardType = int.Parse(args[40]);
            this.m_ShowSkill = int.Parse(args[41]);
            this.m_WorldBossKillMFid = int.Parse(args[42]);
            this.m_IsFirstKillShow = args[43].ToUpper().Equals("TRUE");
            this.m_GetRewardMdId = int.Parse(args[44]);
            this.m_FirstKillItemIDList.Add(int.Parse(args[45]));
            this.m_FirstKillItemIDList.Add(int.Parse(args[46]));
            this.m_FirstKillItemIDList.Add(int.Parse(args[47]));
            this.m_FirstKillItemIDList.Add(int.Parse(args[48]));
            this.m_KillItemIDList.Add(int.Parse(args[49]));
            this.m_KillItemIDList.Add(int.Parse(args[50]));
            this.m_KillItemIDList.Add(int.Parse(args[51]));
            this.m_KillItemIDList.Add(int.Parse(args[52]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[53]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[54]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[55]));
            this.m_FirstKillItemCountList.Add(int.Parse(args[56]));
            this.m_KillItemCountList.Add(int.Parse(args[57]));
            this.m_KillItemCountList.Add(int.Parse(args[58]));
            this.m_KillItemCountList.Add(int.Parse(args[59]));
            this.m_KillItemCountList.Add(int.Parse(args[60]));
            this.m_BossFirstKillFakeObjID = int.Parse(args[61]);
            this.m_RealIndex = int.Parse(args[62]);
            this.m_EquipmentOorder = int.Parse(args[63]);
            this.m_KillCountMDid = int.Parse(args[64]);
            this.m_BossMoney = int.Parse(args[65]);
            this.m_GetMoneyType = int.Parse(args[66]);
            this.m_YuanShenLevel = int.Parse(args[67]);
            this.m_OfflineExp = int.Parse(args[68]);
            this.m_WorldServerType = int.Parse(args[69]);
            this.m_RefreshLevel = int.Parse(args[70]);
            this.m_GoldAttackIce = int.Parse(args[71]);
            this.m_GoldDefenceIce = int.Parse(args[72]);
            this.m_GoldAttackFire = int.Parse(args[73]);
            this.m_GoldDefenceFire = int.Parse(args[74]);
            this.m_GoldAttackThunder = int.Parse(args[75]);
            this.m_GoldDefenceThunder = int.Parse(args[76]);
            this.m_GoldAttackElectric = int.Parse(args[77]);
            this.m_GoldDefencekElectric = int.Parse(args[78]);
            this.m_GoldAttackForst = int.Parse(args[79]);
            this.m_GoldDefenceForst = int.Parse(args[80]);
            this.m_GoldAttackSnow = int.Parse(args[81]);
            this.m_GoldDefenceSnow = int.Parse(args[82]);
            // Set before dataRow is cleared. If any parse above throws, mIsInit stays false and
            // dataRow is kept, so the next getter call parses the same row again.
            this.mIsInit = true;
            // Releases the raw row string once its values are held in the fields.
            this.dataRow = string.Empty;
        }
        #endregion
    }
}
