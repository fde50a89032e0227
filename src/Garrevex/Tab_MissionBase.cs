/*
 * Holds one row of a 63-column tab-separated mission table as typed fields, parsed either all at
 * Load time or lazily on first use. Load always parses the id from the text before the first tab.
 * When DataProvider.IsDelayLoad is false, Load splits the row and fills every field; otherwise it
 * only stores the text in dataRow. In the delayed case the first getter other than Id calls Init,
 * which parses columns 1 to 62 with the same layout as Load, sets mIsInit and drops the stored
 * text, so every later read is a plain field access. Setters write fields directly and leave
 * mIsInit alone.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Column layout in short: 1 to 36 are ints and flags, 37 and 38 are the two pass-cost values,
    /// 39 to 43 are more flags and ids, 44 to 55 are twelve floats in three X/Z/Y/facing groups,
    /// and 56 to 62 are two flags and five ints. Ten columns are flags (8, 14, 15, 23, 24, 31, 33,
    /// 39, 56, 57). A row with fewer than 63 columns throws on the first missing index.
    /// </summary>
    public class Tab_MissionBase : IDataUnit
    {
        /// <summary>
        /// Column 0, the only field Load sets in both modes, and so the only value readable without
        /// parsing the rest of the row.
        /// </summary>
        private int m_Id;

        /// <summary>
        /// 所属于的限制条件ID
        /// </summary>
        private int m_LimitID;

        /// <summary>
        /// 任务奖励信息ID
        /// </summary>
        private int m_BonusID;

        /// <summary>
        /// 任务类型
        /// </summary>
        private int m_MissionType;

        /// <summary>
        /// 任务逻辑类型
        /// </summary>
        private int m_LogicType;

        /// <summary>
        /// 任务逻辑表ID
        /// </summary>
        private int m_LogicID;

        /// <summary>
        /// 剧情ID
        /// </summary>
        private int m_ScriptID;

        /// <summary>
        /// 下一任务ID
        /// </summary>
        private int m_NextMissionID;

        /// <summary>
        /// 是否自动接任务
        /// </summary>
        private bool m_IsAutoAptMission;

        /// <summary>
        /// Int from column 9, right after the auto-accept flag in column 8.
        /// </summary>
        private int m_AcceptDataID;

        /// <summary>
        /// Int from column 10, paired in the layout with AcceptDataID in column 9.
        /// </summary>
        private int m_CompleteDataID;

        /// <summary>
        /// 任务时效类型
        /// </summary>
        private int m_ExpireType;

        /// <summary>
        /// 任务时效时间
        /// </summary>
        private int m_ExpireTime;

        /// <summary>
        /// Int from column 13, between ExpireTime in column 12 and the auto-complete flag in column
        /// 14.
        /// </summary>
        private int m_NextBranchMissionID;

        /// <summary>
        /// 是否自动完成任务
        /// </summary>
        private bool m_IsAutoComplete;

        /// <summary>
        /// 是否可以放弃任务
        /// </summary>
        private bool m_IsCanAbandon;

        /// <summary>
        /// 前置任务剧情ID
        /// </summary>
        private int m_PreMissionStoryID;

        /// <summary>
        /// Int from column 17, following PreMissionStoryID in column 16.
        /// </summary>
        private int m_BeforeMissionStoryID;

        /// <summary>
        /// Int from column 18.
        /// </summary>
        private int m_StoryMovId;

        /// <summary>
        /// Int from column 19.
        /// </summary>
        private int m_DimChangeOnAccept;

        /// <summary>
        /// 变身形象ID
        /// </summary>
        private int m_BianShenId;

        /// <summary>
        /// Int from column 21, after BianShenId in column 20.
        /// </summary>
        private int m_DelayAffterCommit;

        /// <summary>
        /// Int from column 22.
        /// </summary>
        private int m_EventIdOnAccept;

        /// <summary>
        /// Flag from column 23, parsed with the same case-insensitive "TRUE" check as every other
        /// flag here.
        /// </summary>
        private bool m_IsMissionComplete;

        /// <summary>
        /// Flag from column 24.
        /// </summary>
        private bool m_IsUseFlyPath;

        /// <summary>
        /// Int from column 25.
        /// </summary>
        private int m_SubId;

        /// <summary>
        /// 任务章节名称
        /// </summary>
        private int m_ChapterStringID;

        /// <summary>
        /// Int from column 27, the first of three adjacent scene ids: 27 for accept, 28 for target,
        /// 29 for complete.
        /// </summary>
        private int m_AccepteNpcSceneID;

        /// <summary>
        /// 任务目标NPC
        /// </summary>
        private int m_TargetNpcSceneID;

        /// <summary>
        /// 交付任务NPC场景ID
        /// </summary>
        private int m_CompleteNpcSceneID;

        /// <summary>
        /// Int from column 30, the column just after the three scene ids.
        /// </summary>
        private int m_FailedID;

        /// <summary>
        /// 是否使用坐骑
        /// </summary>
        private bool m_IsUseMount;

        /// <summary>
        /// Int from column 32, between the mount flag in column 31 and the team-sync flag in column
        /// 33.
        /// </summary>
        private int m_EventIdOnCollection;

        /// <summary>
        /// 是否队伍同步多人
        /// </summary>
        private bool m_IsTeamSync;

        /// <summary>
        /// 同步编号（同步任务的编号）
        /// </summary>
        private int m_SyncId;

        /// <summary>
        /// Int from column 35.
        /// </summary>
        private int m_ActivityID;

        /// <summary>
        /// Int from column 36, the last column before the two pass-cost values.
        /// </summary>
        private int m_CopySceneStoryID;

        /// <summary>
        /// Filled from columns 37 and 38 in that order, so after one parse index 0 holds column 37
        /// and index 1 holds column 38. It starts empty, and parsing only ever appends to it.
        /// </summary>
        private List<int> m_PassMissionCostList = new List<int>();

        /// <summary>
        /// Flag from column 39.
        /// </summary>
        private bool m_IsReturnLua;

        /// <summary>
        /// 任务奖励的经验值ID
        /// </summary>
        private int m_ExpBonusID;

        /// <summary>
        /// 任务奖励的金钱ID
        /// </summary>
        private int m_GoldBonusID;

        /// <summary>
        /// 任务过程种中的剧情ID
        /// </summary>
        private int m_MidMissionStoryID;

        /// <summary>
        /// 任务章节名字ID
        /// </summary>
        private int m_ChapterNameStringID;

        /// <summary>
        /// 目标NPC的X坐标
        /// </summary>
        private float m_TargetNpcPosX;

        /// <summary>
        /// 目标NPC的Z坐标
        /// </summary>
        private float m_TargetNpcPosZ;

        /// <summary>
        /// 目标NPC的高度
        /// </summary>
        private float m_TargetNpcPosY;

        /// <summary>
        /// 目标NPC的朝向
        /// </summary>
        private float m_TargetFace;

        /// <summary>
        /// 任务接收NPC的X坐标
        /// </summary>
        private float m_AccepteNpcPosX;

        /// <summary>
        /// 任务接收NPC的Z坐标
        /// </summary>
        private float m_AccepteNpcPosZ;

        /// <summary>
        /// 任务接收NPC的高度
        /// </summary>
        private float m_AccepteNpcPosY;

        /// <summary>
        /// 任务接收NPC的朝向
        /// </summary>
        private float m_AccepteFace;

        /// <summary>
        /// 任务完成NPC的X坐标
        /// </summary>
        private float m_CompleteNpcPosX;

        /// <summary>
        /// 任务完成NPC的Z坐标
        /// </summary>
        private float m_CompleteNpcPosZ;

        /// <summary>
        /// 任务完成NPC的高度
        /// </summary>
        private float m_CompleteNpcPosY;

        /// <summary>
        /// 任务完成NPC的朝向
        /// </summary>
        private float m_CompleteFace;

        /// <summary>
        /// Flag from column 56, the first column after the twelve float coordinates.
        /// </summary>
        private bool m_IsCanUseShoe;

        /// <summary>
        /// 是否自动传送至目标点
        /// </summary>
        private bool m_IsNeedTransmit;

        /// <summary>
        /// 任务目标ID
        /// </summary>
        private int m_TargetDataID;

        /// <summary>
        /// 点击该任务时打开的UI
        /// </summary>
        private int m_OpenUIID;

        /// <summary>
        /// UI参数
        /// </summary>
        private int m_UIParam;

        /// <summary>
        /// Int from column 61.
        /// </summary>
        private int m_CharSouId;

        /// <summary>
        /// Int from column 62, the last column read; a row must reach this index or parsing throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int m_TriggerTIme;

        /// <summary>
        /// Set by eager Load or by a completed Init. Every getter except Id checks it, so the row
        /// is parsed at most once when parsing succeeds.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Returns m_Id without calling Init, because Load always sets it; reading Id or GetId
        /// never parses the rest of a delayed row.
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// Every getter from here on follows one pattern. Under delayed loading the first call
        /// parses all 62 remaining columns, not only this one, so a bad value in any column throws
        /// from whichever property is read first.
        /// </summary>
        public int LimitID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LimitID;
            }
            // Setters bypass mIsInit, so under delayed loading a value set before the first getter
            // runs is overwritten when Init later parses the stored row.
            set { m_LimitID = value; }
        }

        public int BonusID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BonusID;
            }
            set { m_BonusID = value; }
        }

        public int MissionType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MissionType;
            }
            set { m_MissionType = value; }
        }

        public int LogicType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LogicType;
            }
            set { m_LogicType = value; }
        }

        public int LogicID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LogicID;
            }
            set { m_LogicID = value; }
        }

        public int ScriptID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ScriptID;
            }
            set { m_ScriptID = value; }
        }

        public int NextMissionID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NextMissionID;
            }
            set { m_NextMissionID = value; }
        }

        /// <summary>
        /// Flag parsed from column 8 by upper-casing the text and comparing it with "TRUE". "True"
        /// gives true, while "1", "yes" or an empty cell give false rather than throwing.
        /// </summary>
        public bool IsAutoAptMission
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsAutoAptMission;
            }
            set { m_IsAutoAptMission = value; }
        }

        public int AcceptDataID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AcceptDataID;
            }
            set { m_AcceptDataID = value; }
        }

        public int CompleteDataID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompleteDataID;
            }
            set { m_CompleteDataID = value; }
        }

        /// <summary>
        /// ExpireType and ExpireTime come from adjacent columns 11 and 12, both as ints.
        /// </summary>
        public int ExpireType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpireType;
            }
            set { m_ExpireType = value; }
        }

        public int ExpireTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpireTime;
            }
            set { m_ExpireTime = value; }
        }

        public int NextBranchMissionID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NextBranchMissionID;
            }
            set { m_NextBranchMissionID = value; }
        }

        public bool IsAutoComplete
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsAutoComplete;
            }
            set { m_IsAutoComplete = value; }
        }

        public bool IsCanAbandon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsCanAbandon;
            }
            set { m_IsCanAbandon = value; }
        }

        public int PreMissionStoryID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PreMissionStoryID;
            }
            set { m_PreMissionStoryID = value; }
        }

        public int BeforeMissionStoryID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BeforeMissionStoryID;
            }
            set { m_BeforeMissionStoryID = value; }
        }

        public int StoryMovId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StoryMovId;
            }
            set { m_StoryMovId = value; }
        }

        public int DimChangeOnAccept
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DimChangeOnAccept;
            }
            set { m_DimChangeOnAccept = value; }
        }

        public int BianShenId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BianShenId;
            }
            set { m_BianShenId = value; }
        }

        public int DelayAffterCommit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DelayAffterCommit;
            }
            set { m_DelayAffterCommit = value; }
        }

        public int EventIdOnAccept
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EventIdOnAccept;
            }
            set { m_EventIdOnAccept = value; }
        }

        public bool IsMissionComplete
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsMissionComplete;
            }
            set { m_IsMissionComplete = value; }
        }

        public bool IsUseFlyPath
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsUseFlyPath;
            }
            set { m_IsUseFlyPath = value; }
        }

        public int SubId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SubId;
            }
            set { m_SubId = value; }
        }

        public int ChapterStringID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ChapterStringID;
            }
            set { m_ChapterStringID = value; }
        }

        /// <summary>
        /// Column 27; TargetNpcSceneID and CompleteNpcSceneID follow in columns 28 and 29.
        /// </summary>
        public int AccepteNpcSceneID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AccepteNpcSceneID;
            }
            set { m_AccepteNpcSceneID = value; }
        }

        public int TargetNpcSceneID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetNpcSceneID;
            }
            set { m_TargetNpcSceneID = value; }
        }

        public int CompleteNpcSceneID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompleteNpcSceneID;
            }
            set { m_CompleteNpcSceneID = value; }
        }

        public int FailedID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FailedID;
            }
            set { m_FailedID = value; }
        }

        public bool IsUseMount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsUseMount;
            }
            set { m_IsUseMount = value; }
        }

        public int EventIdOnCollection
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EventIdOnCollection;
            }
            set { m_EventIdOnCollection = value; }
        }

        public bool IsTeamSync
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsTeamSync;
            }
            set { m_IsTeamSync = value; }
        }

        public int SyncId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SyncId;
            }
            set { m_SyncId = value; }
        }

        public int ActivityID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivityID;
            }
            set { m_ActivityID = value; }
        }

        public int CopySceneStoryID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CopySceneStoryID;
            }
            set { m_CopySceneStoryID = value; }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes made through it are visible to every
        /// later reader of this row.
        /// </summary>
        public List<int> PassMissionCostList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassMissionCostList;
            }
            // If the list is replaced before the first getter under delayed loading, Init appends
            // the two parsed costs to the new list instead of overwriting its contents.
            set { m_PassMissionCostList = value; }
        }

        public bool IsReturnLua
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsReturnLua;
            }
            set { m_IsReturnLua = value; }
        }

        /// <summary>
        /// ExpBonusID and GoldBonusID come from columns 40 and 41, right after the flag in column
        /// 39.
        /// </summary>
        public int ExpBonusID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpBonusID;
            }
            set { m_ExpBonusID = value; }
        }

        public int GoldBonusID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GoldBonusID;
            }
            set { m_GoldBonusID = value; }
        }

        public int MidMissionStoryID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MidMissionStoryID;
            }
            set { m_MidMissionStoryID = value; }
        }

        public int ChapterNameStringID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ChapterNameStringID;
            }
            set { m_ChapterNameStringID = value; }
        }

        /// <summary>
        /// Each NPC position group is stored as X, Z, Y, then facing: target in columns 44 to 47,
        /// accept in 48 to 51, complete in 52 to 55. For example, TargetNpcPosY comes from column
        /// 46, not 45.
        /// </summary>
        public float TargetNpcPosX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetNpcPosX;
            }
            set { m_TargetNpcPosX = value; }
        }

        public float TargetNpcPosZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetNpcPosZ;
            }
            set { m_TargetNpcPosZ = value; }
        }

        public float TargetNpcPosY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetNpcPosY;
            }
            set { m_TargetNpcPosY = value; }
        }

        public float TargetFace
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetFace;
            }
            set { m_TargetFace = value; }
        }

        public float AccepteNpcPosX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AccepteNpcPosX;
            }
            set { m_AccepteNpcPosX = value; }
        }

        public float AccepteNpcPosZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AccepteNpcPosZ;
            }
            set { m_AccepteNpcPosZ = value; }
        }

        public float AccepteNpcPosY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AccepteNpcPosY;
            }
            set { m_AccepteNpcPosY = value; }
        }

        public float AccepteFace
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AccepteFace;
            }
            set { m_AccepteFace = value; }
        }

        public float CompleteNpcPosX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompleteNpcPosX;
            }
            set { m_CompleteNpcPosX = value; }
        }

        public float CompleteNpcPosZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompleteNpcPosZ;
            }
            set { m_CompleteNpcPosZ = value; }
        }

        public float CompleteNpcPosY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompleteNpcPosY;
            }
            set { m_CompleteNpcPosY = value; }
        }

        public float CompleteFace
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CompleteFace;
            }
            set { m_CompleteFace = value; }
        }

        /// <summary>
        /// IsCanUseShoe and IsNeedTransmit come from adjacent flag columns 56 and 57.
        /// </summary>
        public bool IsCanUseShoe
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsCanUseShoe;
            }
            set { m_IsCanUseShoe = value; }
        }

        public bool IsNeedTransmit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsNeedTransmit;
            }
            set { m_IsNeedTransmit = value; }
        }

        /// <summary>
        /// Columns 58 to 60 hold TargetDataID, OpenUIID and UIParam in that order, all as ints.
        /// </summary>
        public int TargetDataID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TargetDataID;
            }
            set { m_TargetDataID = value; }
        }

        public int OpenUIID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_OpenUIID;
            }
            set { m_OpenUIID = value; }
        }

        public int UIParam
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UIParam;
            }
            set { m_UIParam = value; }
        }

        public int CharSouId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CharSouId;
            }
            set { m_CharSouId = value; }
        }

        public int TriggerTIme
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TriggerTIme;
            }
            set { m_TriggerTIme = value; }
        }

        /// <summary>
        /// Raw row text, non-empty only between a delayed Load and the first Init; eager Load never
        /// stores it.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Takes one whole table row with its tabs and fills the fields either now or on first use,
        /// depending on DataProvider.IsDelayLoad at the time of the call.
        /// </summary>
        public void Load(string dataRow)
        {
            // The delayed branch parses only the id, taken as the text before the first tab, so
            // for "305\t0\t..." m_Id becomes 305. A row with no tab makes IndexOf return -1 and
            // Substring throw. mIsInit stays false, so the rest waits for Init.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                //获取编号
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Eager path. Splitting on tab keeps empty cells as empty strings, so an empty int
            // column throws FormatException from int.Parse instead of shifting later columns.
            string[] dataArray = dataRow.Split('\t');
            this.m_Id = int.Parse(dataArray[0]);
            this.m_LimitID = int.Parse(dataArray[1]);
            this.m_BonusID = int.Parse(dataArray[2]);
            this.m_MissionType = int.Parse(dataArray[3]);
            this.m_LogicType = int.Parse(dataArray[4]);
            this.m_LogicID = int.Parse(dataArray[5]);
            this.m_ScriptID = int.Parse(dataArray[6]);
            this.m_NextMissionID = int.Parse(dataArray[7]);
            // Case-insensitive check against "TRUE"; flags parsed this way never throw, and any
            // other text becomes false.
            this.m_IsAutoAptMission = (dataArray[8].ToUpper().Equals("TRUE") ? true : false);
            this.m_AcceptDataID = int.Parse(dataArray[9]);
            this.m_CompleteDataID = int.Parse(dataArray[10]);
            this.m_ExpireType = int.Parse(dataArray[11]);
            this.m_ExpireTime = int.Parse(dataArray[12]);
            this.m_NextBranchMissionID = int.Parse(dataArray[13]);
            this.m_IsAutoComplete = (dataArray[14].ToUpper().Equals("TRUE") ? true : false);
            this.m_IsCanAbandon = (dataArray[15].ToUpper().Equals("TRUE") ? true : false);
            this.m_PreMissionStoryID = int.Parse(dataArray[16]);
            this.m_BeforeMissionStoryID = int.Parse(dataArray[17]);
            this.m_StoryMovId = int.Parse(dataArray[18]);
            this.m_DimChangeOnAccept = int.Parse(dataArray[19]);
            this.m_BianShenId = int.Parse(dataArray[20]);
            this.m_DelayAffterCommit = int.Parse(dataArray[21]);
            this.m_EventIdOnAccept = int.Parse(dataArray[22]);
            this.m_IsMissionComplete = (dataArray[23].ToUpper().Equals("TRUE") ? true : false);
            this.m_IsUseFlyPath = (dataArray[24].ToUpper().Equals("TRUE") ? true : false);
            this.m_SubId = int.Parse(dataArray[25]);
            this.m_ChapterStringID = int.Parse(dataArray[26]);
            this.m_AccepteNpcSceneID = int.Parse(dataArray[27]);
            this.m_TargetNpcSceneID = int.Parse(dataArray[28]);
            this.m_CompleteNpcSceneID = int.Parse(dataArray[29]);
            this.m_FailedID = int.Parse(dataArray[30]);
            this.m_IsUseMount = (dataArray[31].ToUpper().Equals("TRUE") ? true : false);
            this.m_EventIdOnCollection = int.Parse(dataArray[32]);
            this.m_IsTeamSync = (dataArray[33].ToUpper().Equals("TRUE") ? true : false);
            this.m_SyncId = int.Parse(dataArray[34]);
            this.m_ActivityID = int.Parse(dataArray[35]);
            this.m_CopySceneStoryID = int.Parse(dataArray[36]);
            // Two adjacent columns feed one list through Add, so calling Load again on the same
            // instance would append two more values rather than replace them.
            this.m_PassMissionCostList.Add(int.Parse(dataArray[37]));
            this.m_PassMissionCostList.Add(int.Parse(dataArray[38]));
            this.m_IsReturnLua = (dataArray[39].ToUpper().Equals("TRUE") ? true : false);
            this.m_ExpBonusID = int.Parse(dataArray[40]);
            this.m_GoldBonusID = int.Parse(dataArray[41]);
            this.m_MidMissionStoryID = int.Parse(dataArray[42]);
            this.m_ChapterNameStringID = int.Parse(dataArray[43]);
            // Floats use the invariant culture, so "12.5" reads as 12.5 whatever the machine
            // locale; the int columns use int.Parse with the current culture.
            this.m_TargetNpcPosX = float.Parse(dataArray[44], CultureInfo.InvariantCulture);
            this.m_TargetNpcPosZ = float.Parse(dataArray[45], CultureInfo.InvariantCulture);
            this.m_TargetNpcPosY = float.Parse(dataArray[46], CultureInfo.InvariantCulture);
            this.m_TargetFace = float.Parse(dataArray[47], CultureInfo.InvariantCulture);
            this.m_AccepteNpcPosX = float.Parse(dataArray[48], CultureInfo.InvariantCulture);
            this.m_AccepteNpcPosZ = float.Parse(dataArray[49], CultureInfo.InvariantCulture);
            this.m_AccepteNpcPosY = float.Parse(dataArray[50], CultureInfo.InvariantCulture);
            this.m_AccepteFace = float.Parse(dataArray[51], CultureInfo.InvariantCulture);
            this.m_CompleteNpcPosX = float.Parse(dataArray[52], CultureInfo.InvariantCulture);
            this.m_CompleteNpcPosZ = float.Parse(dataArray[53], CultureInfo.InvariantCulture);
            this.m_CompleteNpcPosY = float.Parse(dataArray[54], CultureInfo.InvariantCulture);
            this.m_CompleteFace = float.Parse(dataArray[55], CultureInfo.InvariantCulture);
            this.m_IsCanUseShoe = (dataArray[56].ToUpper().Equals("TRUE") ? true : false);
            this.m_IsNeedTransmit = (dataArray[57].ToUpper().Equals("TRUE") ? true : false);
            this.m_TargetDataID = int.Parse(dataArray[58]);
            this.m_OpenUIID = int.Parse(dataArray[59]);
            this.m_UIParam = int.Parse(dataArray[60]);
            this.m_CharSouId = int.Parse(dataArray[61]);
            // Columns past 62 are ignored.
            this.m_TriggerTIme = int.Parse(dataArray[62]);

            // Marks the fields as filled, so no getter will call Init for this instance.
            this.mIsInit = true;
        }

        /// <summary>
        /// Goes through Id, which never triggers Init.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Parses the text kept by delayed Load, repeating the column mapping of Load from column 1
        /// on; column 0 is skipped because m_Id is already set. A column added or moved in the
        /// table must be changed here and in Load alike, or the two modes will read different
        /// fields.
        /// </summary>
        private void Init()
        {
            // If Load was never called, dataRow is still empty, the split yields one element, and
            // reading column 1 throws IndexOutOfRangeException.
            string[] dataArray = dataRow.Split('\t');
            this.m_LimitID = int.Parse(dataArray[1]);
            this.m_BonusID = int.Parse(dataArray[2]);
            this.m_MissionType = int.Parse(dataArray[3]);
            this.m_LogicType = int.Parse(dataArray[4]);
            this.m_LogicID = int.Parse(dataArray[5]);
            this.m_ScriptID = int.Parse(dataArray[6]);
            this.m_NextMissionID = int.Parse(dataArray[7]);
            this.m_IsAutoAptMission = (dataArray[8].ToUpper().Equals("TRUE") ? true : false);
            this.m_AcceptDataID = int.Parse(dataArray[9]);
            this.m_CompleteDataID = int.Parse(dataArray[10]);
            this.m_ExpireType = int.Parse(dataArray[11]);
            this.m_ExpireTime = int.Parse(dataArray[12]);
            this.m_NextBranchMissionID = int.Parse(dataArray[13]);
            this.m_IsAutoComplete = (dataArray[14].ToUpper().Equals("TRUE") ? true : false);
            this.m_IsCanAbandon = (dataArray[15].ToUpper().Equals("TRUE") ? true : false);
            this.m_PreMissionStoryID = int.Parse(dataArray[16]);
            this.m_BeforeMissionStoryID = int.Parse(dataArray[17]);
            this.m_StoryMovId = int.Parse(dataArray[18]);
            this.m_DimChangeOnAccept = int.Parse(dataArray[19]);
            this.m_BianShenId = int.Parse(dataArray[20]);
            this.m_DelayAffterCommit = int.Parse(dataArray[21]);
            this.m_EventIdOnAccept = int.Parse(dataArray[22]);
            this.m_IsMissionComplete = (dataArray[23].ToUpper().Equals("TRUE") ? true : false);
            this.m_IsUseFlyPath = (dataArray[24].ToUpper().Equals("TRUE") ? true : false);
            this.m_SubId = int.Parse(dataArray[25]);
            this.m_ChapterStringID = int.Parse(dataArray[26]);
            this.m_AccepteNpcSceneID = int.Parse(dataArray[27]);
            this.m_TargetNpcSceneID = int.Parse(dataArray[28]);
            this.m_CompleteNpcSceneID = int.Parse(dataArray[29]);
            this.m_FailedID = int.Parse(dataArray[30]);
            this.m_IsUseMount = (dataArray[31].ToUpper().Equals("TRUE") ? true : false);
            this.m_EventIdOnCollection = int.Parse(dataArray[32]);
            this.m_IsTeamSync = (dataArray[33].ToUpper().Equals("TRUE") ? true : false);
            this.m_SyncId = int.Parse(dataArray[34]);
            this.m_ActivityID = int.Parse(dataArray[35]);
            this.m_CopySceneStoryID = int.Parse(dataArray[36]);
            // Appends as Load does. If an earlier Init threw after this point, the list already
            // holds these two values and a retry appends two more.
            this.m_PassMissionCostList.Add(int.Parse(dataArray[37]));
            this.m_PassMissionCostList.Add(int.Parse(dataArray[38]));
            this.m_IsReturnLua = (dataArray[39].ToUpper().Equals("TRUE") ? true : false);
            this.m_ExpBonusID = int.Parse(dataArray[40]);
            this.m_GoldBonusID = int.Parse(dataArray[41]);
            this.m_MidMissionStoryID = int.Parse(dataArray[42]);
            this.m_ChapterNameStringID = int.Parse(dataArray[43]);
            this.m_TargetNpcPosX = float.Parse(dataArray[44], CultureInfo.InvariantCulture);
            this.m_TargetNpcPosZ = float.Parse(dataArray[45], CultureInfo.InvariantCulture);
            this.m_TargetNpcPosY = float.Parse(dataArray[46], CultureInfo.InvariantCulture);
            this.m_TargetFace = float.Parse(dataArray[47], CultureInfo.InvariantCulture);
            this.m_AccepteNpcPosX = float.Parse(dataArray[48], CultureInfo.InvariantCulture);
            this.m_AccepteNpcPosZ = float.Parse(dataArray[49], CultureInfo.InvariantCulture);
            this.m_AccepteNpcPosY = float.Parse(dataArray[50], CultureInfo.InvariantCulture);
            this.m_AccepteFace = float.Parse(dataArray[51], CultureInfo.InvariantCulture);
            this.m_CompleteNpcPosX = float.Parse(dataArray[52], CultureInfo.InvariantCulture);
            this.m_CompleteNpcPosZ = float.Parse(dataArray[53], CultureInfo.InvariantCulture);
            this.m_CompleteNpcPosY = float.Parse(dataArray[54], CultureInfo.InvariantCulture);
            this.m_CompleteFace = float.Parse(dataArray[55], CultureInfo.InvariantCulture);
            this.m_IsCanUseShoe = (dataArray[56].ToUpper().Equals("TRUE") ? true : false);
            this.m_IsNeedTransmit = (dataArray[57].ToUpper().Equals("TRUE") ? true : false);
            this.m_TargetDataID = int.Parse(dataArray[58]);
            this.m_OpenUIID = int.Parse(dataArray[59]);
            this.m_UIParam = int.Parse(dataArray[60]);
            this.m_CharSouId = int.Parse(dataArray[61]);
            this.m_TriggerTIme = int.Parse(dataArray[62]);
            // Set only after every column has parsed. If any parse above throws, the flag stays
            // false and the next getter runs Init again from column 1.
            this.mIsInit = true;

            // Drops the stored text once the fields hold it; the flag set just above keeps Init
            // from running again on the now-empty string.
            dataRow = string.Empty;
        }
    }
}
