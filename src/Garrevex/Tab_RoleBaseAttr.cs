/*
 * Holds one tab-separated row of the role base attribute table as typed fields, and parses that
 * row either at once or on first use. Load picks the mode from DataProvider.IsDelayLoad. In
 * delayed mode it keeps the raw text and parses only the leading Id, and every other getter calls
 * Init the first time it is read. Otherwise Load parses all 48 columns immediately. Init and the
 * eager branch of Load read the same column indexes, and mIsInit records that the full parse has
 * happened, so it runs once per object.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 角色基础属性
    /// </summary>
    public class Tab_RoleBaseAttr : IDataUnit
    {
        /// <summary>
        /// Static accessor that forwards to DataInstance&lt;Tab_RoleBaseAttr&gt;.Instance, so
        /// callers can reach it through this row type's name.
        /// </summary>
        public static DataInstance<Tab_RoleBaseAttr> Instance
        {
            get { return DataInstance<Tab_RoleBaseAttr>.Instance; }
        }

        /// <summary>
        /// Both branches of Load set this field, so unlike every other field it is valid straight
        /// after Load, even in delayed mode.
        /// </summary>
        private int m_Id;
        
        /// <summary>
        ///  序号 
        /// </summary>
        public int Id
        {
            // Reads the field directly without calling Init, so looking a row up by Id never
            // forces the rest of the row to be parsed.
            get{ return m_Id;}
            set{ m_Id = value;}
        }
        
        private int m_CharModelID;
        
        /// <summary>
        ///  模型ID 
        /// </summary>
        public int CharModelID
        {
            // Every property below follows this pattern. The getter runs Init on the first read of
            // a delay-loaded row, then returns the field. The setter writes the field without
            // touching mIsInit, so on a delay-loaded row a value set before the first read is
            // replaced by the parsed column when Init runs.
            get{ if(!mIsInit){ Init();} return m_CharModelID;}
            set{ m_CharModelID = value;}
        }
        
        private string m_Name;
        
        /// <summary>
        ///  名字 
        /// </summary>
        public string Name
        {
            // Taken as the raw column text with no trimming or conversion; an empty column gives
            // an empty string, not null.
            get{ if(!mIsInit){ Init();} return m_Name;}
            set{ m_Name = value;}
        }
        
        private int m_Sex;
        
        /// <summary>
        ///  性别 
        /// </summary>
        public int Sex
        {
            get{ if(!mIsInit){ Init();} return m_Sex;}
            set{ m_Sex = value;}
        }
        
        private int m_NpcType;
        
        /// <summary>
        ///  NPC类型 
        /// </summary>
        public int NpcType
        {
            get{ if(!mIsInit){ Init();} return m_NpcType;}
            set{ m_NpcType = value;}
        }
        
        private int m_Level;
        
        /// <summary>
        ///  等级 
        /// </summary>
        public int Level
        {
            get{ if(!mIsInit){ Init();} return m_Level;}
            set{ m_Level = value;}
        }
        
        private int m_AttackType;
        
        /// <summary>
        ///  攻击类型 
        /// </summary>
        public int AttackType
        {
            get{ if(!mIsInit){ Init();} return m_AttackType;}
            set{ m_AttackType = value;}
        }
        
        private int m_MaxAP;
        
        /// <summary>
        ///  最大物理攻击力 
        /// </summary>
        public int MaxAP
        {
            get{ if(!mIsInit){ Init();} return m_MaxAP;}
            set{ m_MaxAP = value;}
        }
        
        private int m_Camp;
        
        /// <summary>
        ///  怪物阵营 
        /// </summary>
        public int Camp
        {
            get{ if(!mIsInit){ Init();} return m_Camp;}
            set{ m_Camp = value;}
        }
        
        private int m_CorpseTime;
        
        /// <summary>
        ///  尸体消失时间 
        /// </summary>
        public int CorpseTime
        {
            get{ if(!mIsInit){ Init();} return m_CorpseTime;}
            set{ m_CorpseTime = value;}
        }
        
        private int m_ReviveTime;
        
        /// <summary>
        ///  复活时间 
        /// </summary>
        public int ReviveTime
        {
            get{ if(!mIsInit){ Init();} return m_ReviveTime;}
            set{ m_ReviveTime = value;}
        }
        
        private int m_DialogID;
        
        /// <summary>
        ///  对话ID 
        /// </summary>
        public int DialogID
        {
            get{ if(!mIsInit){ Init();} return m_DialogID;}
            set{ m_DialogID = value;}
        }
        
        private int m_DropItemId;
        
        /// <summary>
        ///  掉落物品ID 
        /// </summary>
        public int DropItemId
        {
            get{ if(!mIsInit){ Init();} return m_DropItemId;}
            set{ m_DropItemId = value;}
        }
        
        private long m_Exp;
        
        /// <summary>
        ///  怪物经验 
        /// </summary>
        public long Exp
        {
            // Parsed with long.Parse, so a value above int.MaxValue (2147483647) is accepted here,
            // where the int columns would throw OverflowException.
            get{ if(!mIsInit){ Init();} return m_Exp;}
            set{ m_Exp = value;}
        }
        
        private bool m_CanAttackFly;
        
        /// <summary>
        ///  能否攻击飞起来的 
        /// </summary>
        public bool CanAttackFly
        {
            // True for any casing of "true" in column 14; "1", "yes" or an empty column give false
            // rather than an error.
            get{ if(!mIsInit){ Init();} return m_CanAttackFly;}
            set{ m_CanAttackFly = value;}
        }
        
        private int m_BornEffctID;
        
        /// <summary>
        ///  出生特效ID 
        /// </summary>
        public int BornEffctID
        {
            get{ if(!mIsInit){ Init();} return m_BornEffctID;}
            set{ m_BornEffctID = value;}
        }
        
        private int m_BornTime;
        
        /// <summary>
        ///  出生完成时间 
        /// </summary>
        public int BornTime
        {
            get{ if(!mIsInit){ Init();} return m_BornTime;}
            set{ m_BornTime = value;}
        }
        
        private int m_RampType;
        
        /// <summary>
        ///  踏入类型 
        /// </summary>
        public int RampType
        {
            get{ if(!mIsInit){ Init();} return m_RampType;}
            set{ m_RampType = value;}
        }
        
        private int m_BelongType;
        
        /// <summary>
        ///  归属类型 
        /// </summary>
        public int BelongType
        {
            get{ if(!mIsInit){ Init();} return m_BelongType;}
            set{ m_BelongType = value;}
        }
        
        private int m_TeamBelongType;
        
        /// <summary>
        ///  队内归属类型 
        /// </summary>
        public int TeamBelongType
        {
            get{ if(!mIsInit){ Init();} return m_TeamBelongType;}
            set{ m_TeamBelongType = value;}
        }
        
        private int m_DimensionId;
        
        /// <summary>
        ///  维度ID 
        /// </summary>
        public int DimensionId
        {
            get{ if(!mIsInit){ Init();} return m_DimensionId;}
            set{ m_DimensionId = value;}
        }
        
        private int m_AIType;
        
        /// <summary>
        ///  AI类型 
        /// </summary>
        public int AIType
        {
            get{ if(!mIsInit){ Init();} return m_AIType;}
            set{ m_AIType = value;}
        }

        List<int> m_SkillIdList = new List<int>();
        
        /// <summary>
        ///  技能 
        /// </summary>
        public List<int> SkillIdList
        {
            // After the parse this list holds exactly five entries from columns 22 to 26 in that
            // order. Zero or placeholder values are added like any other, so an unused slot shows
            // up as whatever number the column holds.
            get{ if(!mIsInit){ Init();} return m_SkillIdList;}
            set{ m_SkillIdList = value;}
        }
        
        private int m_ShowNameBoard;
        
        /// <summary>
        ///  名字板类型 
        /// </summary>
        public int ShowNameBoard
        {
            get{ if(!mIsInit){ Init();} return m_ShowNameBoard;}
            set{ m_ShowNameBoard = value;}
        }
        
        private bool m_IsShowNameBoard;
        
        /// <summary>
        ///  是否显示名字 
        /// </summary>
        public bool IsShowNameBoard
        {
            get{ if(!mIsInit){ Init();} return m_IsShowNameBoard;}
            set{ m_IsShowNameBoard = value;}
        }
        
        private string m_Title;
        
        /// <summary>
        ///  头衔 
        /// </summary>
        public string Title
        {
            get{ if(!mIsInit){ Init();} return m_Title;}
            set{ m_Title = value;}
        }
        
        private bool m_IsStatic;
        
        /// <summary>
        ///  是否静态物件 
        /// </summary>
        public bool IsStatic
        {
            get{ if(!mIsInit){ Init();} return m_IsStatic;}
            set{ m_IsStatic = value;}
        }
        
        private bool m_IsHitBack;
        
        /// <summary>
        ///  被击退 
        /// </summary>
        public bool IsHitBack
        {
            get{ if(!mIsInit){ Init();} return m_IsHitBack;}
            set{ m_IsHitBack = value;}
        }
        
        private bool m_IsThrough;
        
        /// <summary>
        ///  是否可穿透 
        /// </summary>
        public bool IsThrough
        {
            get{ if(!mIsInit){ Init();} return m_IsThrough;}
            set{ m_IsThrough = value;}
        }
        
        private bool m_IsXiuXian;
        
        /// <summary>
        ///  进入后是否修仙 
        /// </summary>
        public bool IsXiuXian
        {
            get{ if(!mIsInit){ Init();} return m_IsXiuXian;}
            set{ m_IsXiuXian = value;}
        }
        
        private int m_IsStatistics;
        
        /// <summary>
        ///  是否统计 
        /// </summary>
        public int IsStatistics
        {
            get{ if(!mIsInit){ Init();} return m_IsStatistics;}
            set{ m_IsStatistics = value;}
        }
        
        private float m_LogicRadius;
        
        /// <summary>
        ///  逻辑半径 
        /// </summary>
        public float LogicRadius
        {
            // Column 35 is read with the invariant culture, so a decimal point is expected
            // whatever the system locale is.
            get{ if(!mIsInit){ Init();} return m_LogicRadius;}
            set{ m_LogicRadius = value;}
        }
        
        private int m_WorldBossType;
        
        /// <summary>
        ///  世界BOSS类型 
        /// </summary>
        public int WorldBossType
        {
            get{ if(!mIsInit){ Init();} return m_WorldBossType;}
            set{ m_WorldBossType = value;}
        }
        
        private int m_ScriptsId;
        
        /// <summary>
        ///  脚本ID 
        /// </summary>
        public int ScriptsId
        {
            get{ if(!mIsInit){ Init();} return m_ScriptsId;}
            set{ m_ScriptsId = value;}
        }
        
        private int m_ScenePoint;
        
        /// <summary>
        ///  场景点 
        /// </summary>
        public int ScenePoint
        {
            get{ if(!mIsInit){ Init();} return m_ScenePoint;}
            set{ m_ScenePoint = value;}
        }
        
        private bool m_IsLevelSuppress;
        
        /// <summary>
        ///  是否等级压制 
        /// </summary>
        public bool IsLevelSuppress
        {
            get{ if(!mIsInit){ Init();} return m_IsLevelSuppress;}
            set{ m_IsLevelSuppress = value;}
        }
        
        private long m_YuanShenExp;
        
        /// <summary>
        ///  怪物元神经验 
        /// </summary>
        public long YuanShenExp
        {
            get{ if(!mIsInit){ Init();} return m_YuanShenExp;}
            set{ m_YuanShenExp = value;}
        }

        List<int> m_RankDropItemIdList = new List<int>();
        
        /// <summary>
        ///  排名掉落物品 
        /// </summary>
        public List<int> RankDropItemIdList
        {
            // After the parse this list holds exactly five entries from columns 41 to 45, in
            // column order.
            get{ if(!mIsInit){ Init();} return m_RankDropItemIdList;}
            set{ m_RankDropItemIdList = value;}
        }
        
        private int m_DescriptionAbove;
        
        /// <summary>
        ///  说明(上) 
        /// </summary>
        public int DescriptionAbove
        {
            get{ if(!mIsInit){ Init();} return m_DescriptionAbove;}
            set{ m_DescriptionAbove = value;}
        }
        
        private int m_DescribedBelow;
        
        /// <summary>
        ///  说明(下) 
        /// </summary>
        public int DescribedBelow
        {
            get{ if(!mIsInit){ Init();} return m_DescribedBelow;}
            set{ m_DescribedBelow = value;}
        }
        
        
        /// <summary>
        /// Holds the raw row only in delayed mode, between Load and Init; Init resets it to empty
        /// once every field is filled.
        /// </summary>
        private string dataRow = string.Empty;
        
        /// <summary>
        /// Fills the object from one tab-separated row. The eager branch parses everything and
        /// marks the object initialised. The delayed branch parses just the Id and leaves the rest
        /// to Init on first access.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab: for a row "1001\t5\t..." Substring(0,
                // 4) gives "1001". A row with no tab makes IndexOf return -1, and Substring then
                // throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least 48 columns (indexes 0 to 47), or indexing s throws
                // IndexOutOfRangeException; extra columns are ignored. The index-to-field mapping
                // below must stay identical to the one in Init.
                string[] s = dataRow.Split('\t');
                m_Id = int.Parse(s[0]);
                m_CharModelID = int.Parse(s[1]);
                m_Name = (s[2]);
                m_Sex = int.Parse(s[3]);
                m_NpcType = int.Parse(s[4]);
                m_Level = int.Parse(s[5]);
                m_AttackType = int.Parse(s[6]);
                m_MaxAP = int.Parse(s[7]);
                m_Camp = int.Parse(s[8]);
                m_CorpseTime = int.Parse(s[9]);
                m_ReviveTime = int.Parse(s[10]);
                m_DialogID = int.Parse(s[11]);
                m_DropItemId = int.Parse(s[12]);
                m_Exp = long.Parse(s[13]);
                // Upper-casing before comparing makes "True", "true" and "TRUE" all count as true;
                // any other text gives false.
                m_CanAttackFly = (s[14].ToUpper().Equals("TRUE")) ? true : false;
                m_BornEffctID = int.Parse(s[15]);
                m_BornTime = int.Parse(s[16]);
                m_RampType = int.Parse(s[17]);
                m_BelongType = int.Parse(s[18]);
                m_TeamBelongType = int.Parse(s[19]);
                m_DimensionId = int.Parse(s[20]);
                m_AIType = int.Parse(s[21]);
                // Appends to the list, which starts empty, so each column becomes one skill id in
                // column order.
                this.m_SkillIdList.Add(int.Parse(s[22]));
                this.m_SkillIdList.Add(int.Parse(s[23]));
                this.m_SkillIdList.Add(int.Parse(s[24]));
                this.m_SkillIdList.Add(int.Parse(s[25]));
                this.m_SkillIdList.Add(int.Parse(s[26]));
                m_ShowNameBoard = int.Parse(s[27]);
                m_IsShowNameBoard = (s[28].ToUpper().Equals("TRUE")) ? true : false;
                m_Title = (s[29]);
                m_IsStatic = (s[30].ToUpper().Equals("TRUE")) ? true : false;
                m_IsHitBack = (s[31].ToUpper().Equals("TRUE")) ? true : false;
                m_IsThrough = (s[32].ToUpper().Equals("TRUE")) ? true : false;
                m_IsXiuXian = (s[33].ToUpper().Equals("TRUE")) ? true : false;
                m_IsStatistics = int.Parse(s[34]);
                // The invariant culture makes "0.5" read as one half even where the locale uses a
                // comma as decimal separator. The int and long columns use the current culture.
                m_LogicRadius = float.Parse(s[35], CultureInfo.InvariantCulture);
                m_WorldBossType = int.Parse(s[36]);
                m_ScriptsId = int.Parse(s[37]);
                m_ScenePoint = int.Parse(s[38]);
                m_IsLevelSuppress = (s[39].ToUpper().Equals("TRUE")) ? true : false;
                m_YuanShenExp = long.Parse(s[40]);
                this.m_RankDropItemIdList.Add(int.Parse(s[41]));
                this.m_RankDropItemIdList.Add(int.Parse(s[42]));
                this.m_RankDropItemIdList.Add(int.Parse(s[43]));
                this.m_RankDropItemIdList.Add(int.Parse(s[44]));
                this.m_RankDropItemIdList.Add(int.Parse(s[45]));
                m_DescriptionAbove = int.Parse(s[46]);
                m_DescribedBelow = int.Parse(s[47]);
                // Set only after every field has parsed, so the lazy getters never call Init for a
                // row loaded through this branch.
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Returns the row key through the Id getter, which never calls Init.
        /// </summary>
        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// False until a full parse has filled every field. Nothing in this class sets it back, so
        /// each object parses its row at most once.
        /// </summary>
        private bool mIsInit = false;
        
        /// <summary>
        /// Parses columns 1 to 47 of the stored row; column 0 is skipped because Load already set
        /// m_Id from it. Load must have stored a row first: with dataRow still empty, Split yields
        /// a single empty element and s[1] throws IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            string[] s = dataRow.Split('\t');
            m_CharModelID = int.Parse(s[1]);
            m_Name = (s[2]);
            m_Sex = int.Parse(s[3]);
            m_NpcType = int.Parse(s[4]);
            m_Level = int.Parse(s[5]);
            m_AttackType = int.Parse(s[6]);
            m_MaxAP = int.Parse(s[7]);
            m_Camp = int.Parse(s[8]);
            m_CorpseTime = int.Parse(s[9]);
            m_ReviveTime = int.Parse(s[10]);
            m_DialogID = int.Parse(s[11]);
            m_DropItemId = int.Parse(s[12]);
            m_Exp = long.Parse(s[13]);
            m_CanAttackFly = (s[14].ToUpper().Equals("TRUE")) ? true : false;
            m_BornEffctID = int.Parse(s[15]);
            m_BornTime = int.Parse(s[16]);
            m_RampType = int.Parse(s[17]);
            m_BelongType = int.Parse(s[18]);
            m_TeamBelongType = int.Parse(s[19]);
            m_DimensionId = int.Parse(s[20]);
            m_AIType = int.Parse(s[21]);
            // Appends to the initially empty list, giving the same five skill ids, in the same
            // order, as the eager branch of Load.
            this.m_SkillIdList.Add(int.Parse(s[22]));
            this.m_SkillIdList.Add(int.Parse(s[23]));
            this.m_SkillIdList.Add(int.Parse(s[24]));
            this.m_SkillIdList.Add(int.Parse(s[25]));
            this.m_SkillIdList.Add(int.Parse(s[26]));
            m_ShowNameBoard = int.Parse(s[27]);
            m_IsShowNameBoard = (s[28].ToUpper().Equals("TRUE")) ? true : false;
            m_Title = (s[29]);
            m_IsStatic = (s[30].ToUpper().Equals("TRUE")) ? true : false;
            m_IsHitBack = (s[31].ToUpper().Equals("TRUE")) ? true : false;
            m_IsThrough = (s[32].ToUpper().Equals("TRUE")) ? true : false;
            m_IsXiuXian = (s[33].ToUpper().Equals("TRUE")) ? true : false;
            m_IsStatistics = int.Parse(s[34]);
            m_LogicRadius = float.Parse(s[35], CultureInfo.InvariantCulture);
            m_WorldBossType = int.Parse(s[36]);
            m_ScriptsId = int.Parse(s[37]);
            m_ScenePoint = int.Parse(s[38]);
            m_IsLevelSuppress = (s[39].ToUpper().Equals("TRUE")) ? true : false;
            m_YuanShenExp = long.Parse(s[40]);
            // Columns 41 to 45 become the five rank drop entries, in column order.
            this.m_RankDropItemIdList.Add(int.Parse(s[41]));
            this.m_RankDropItemIdList.Add(int.Parse(s[42]));
            this.m_RankDropItemIdList.Add(int.Parse(s[43]));
            this.m_RankDropItemIdList.Add(int.Parse(s[44]));
            this.m_RankDropItemIdList.Add(int.Parse(s[45]));
            m_DescriptionAbove = int.Parse(s[46]);
            m_DescribedBelow = int.Parse(s[47]);
            mIsInit = true;
            // Releases the raw text after parsing. mIsInit was set on the line before, so Init
            // cannot run again on the now empty string.
            dataRow = string.Empty;
        }
        
        
    }
}

namespace Garrevex
{
    /// <summary>
    /// Adds no members; all of its behaviour comes from DataInstance&lt;Tab_RoleBaseAttr&gt;.
    /// </summary>
    public class Tab_RoleBaseAttrProvider : DataInstance<Tab_RoleBaseAttr>
    {
    }
}
