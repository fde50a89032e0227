/*
 * Parses one tab-separated equipment row of at least 42 columns into 34 values, three of them
 * flags and four of them lists. When DataProvider.IsDelayLoad is false, Load parses all columns at
 * once. Otherwise Load parses only the Id from column 0 and stores the row. Every getter except Id
 * checks mIsInit and, on first use, calls Init, which parses columns 1 to 41 from the stored row,
 * sets mIsInit and drops the row. Load's eager branch and Init read the same column indexes, so
 * the two must be changed together.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_EquipAttr : IDataUnit
    {
        private int m_Id;
        private int m_JieLvl;
        private int m_ModelId;
        private int m_EffectId;
        private int m_Component;
        /// <summary>
        /// Attribute slots 0 to 5 come in id/value pairs from columns 5 to 16: slot N reads its id
        /// from column 5 + 2N and its value from column 6 + 2N, so slot 3 uses columns 11 and 12.
        /// </summary>
        private int m_Attribute0ID;
        private int m_Attribute0Value;
        private int m_Attribute1ID;
        private int m_Attribute1Value;
        private int m_Attribute2ID;
        private int m_Attribute2Value;
        private int m_Attribute3ID;
        private int m_Attribute3Value;
        private int m_Attribute4ID;
        private int m_Attribute4Value;
        private int m_Attribute5ID;
        private int m_Attribute5Value;
        private int m_RMBAttribute;
        private int m_BroadcastRate;
        private int m_LevelRequest;
        private int m_StarCount;
        private int m_ShenDuanCount;
        private int m_TipsStrId;
        /// <summary>
        /// Parsed by upper-casing the column and comparing it with "TRUE", so "true" or "True" give
        /// true, and any other text, such as "1", gives false without throwing.
        /// </summary>
        private bool m_IsShenZhuang;
        private int m_FenJieCount;
        /// <summary>
        /// Three ids from columns 25, 27 and 29; the matching entries of m_PassiveSkillDesList come
        /// from 26, 28 and 30, so index i of both lists comes from adjacent columns.
        /// </summary>
        private List<int> m_PassiveSkillIdList = new List<int>();
        private List<int> m_PassiveSkillDesList = new List<int>();
        private int m_BaseAttrPercent;
        private int m_SpecialAttrPercent;
        private bool m_IsXuanJiEquip;
        private int m_XuanJiChangeJob;
        private bool m_CanRongLian;
        /// <summary>
        /// Three ids from columns 36, 38 and 40, each paired by index with the value from the next
        /// column, which goes into m_XuanJiAttrValueList.
        /// </summary>
        private List<int> m_XuanJiAttrIdList = new List<int>();
        private List<int> m_XuanJiAttrValueList = new List<int>();
        /// <summary>
        /// Stays false after a delayed Load until Init finishes; nothing here sets it back to
        /// false.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// Holds the full row only between a delayed Load and Init; it is empty otherwise.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Unlike every other property, Id has no mIsInit check, because Load sets m_Id in both
        /// loading modes.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Reading this or any other lazy property first triggers Init, which fills all 33 lazily
        /// parsed values, not just this one.
        /// </summary>
        public int JieLvl
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_JieLvl;
            }
            set { m_JieLvl = value; }
        }

        public int ModelId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ModelId;
            }
            set { m_ModelId = value; }
        }

        public int EffectId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_EffectId;
            }
            set { m_EffectId = value; }
        }

        /// <summary>
        /// Column 4, the last single integer before the six attribute pairs start at column 5.
        /// </summary>
        public int Component
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Component;
            }
            set { m_Component = value; }
        }

        public int Attribute0ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute0ID;
            }
            set { m_Attribute0ID = value; }
        }

        public int Attribute0Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute0Value;
            }
            set { m_Attribute0Value = value; }
        }

        public int Attribute1ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute1ID;
            }
            set { m_Attribute1ID = value; }
        }

        public int Attribute1Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute1Value;
            }
            set { m_Attribute1Value = value; }
        }

        public int Attribute2ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute2ID;
            }
            set { m_Attribute2ID = value; }
        }

        public int Attribute2Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute2Value;
            }
            set { m_Attribute2Value = value; }
        }

        public int Attribute3ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute3ID;
            }
            set { m_Attribute3ID = value; }
        }

        public int Attribute3Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute3Value;
            }
            set { m_Attribute3Value = value; }
        }

        public int Attribute4ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute4ID;
            }
            set { m_Attribute4ID = value; }
        }

        public int Attribute4Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute4Value;
            }
            set { m_Attribute4Value = value; }
        }

        public int Attribute5ID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute5ID;
            }
            set { m_Attribute5ID = value; }
        }

        public int Attribute5Value
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Attribute5Value;
            }
            set { m_Attribute5Value = value; }
        }

        /// <summary>
        /// Columns 17 to 22 are six plain integers, read in the order RMBAttribute, BroadcastRate,
        /// LevelRequest, StarCount, ShenDuanCount, TipsStrId.
        /// </summary>
        public int RMBAttribute
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RMBAttribute;
            }
            set { m_RMBAttribute = value; }
        }

        public int BroadcastRate
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BroadcastRate;
            }
            set { m_BroadcastRate = value; }
        }

        public int LevelRequest
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelRequest;
            }
            set { m_LevelRequest = value; }
        }

        public int StarCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StarCount;
            }
            set { m_StarCount = value; }
        }

        public int ShenDuanCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShenDuanCount;
            }
            set { m_ShenDuanCount = value; }
        }

        public int TipsStrId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TipsStrId;
            }
            set { m_TipsStrId = value; }
        }

        public bool IsShenZhuang
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsShenZhuang;
            }
            set { m_IsShenZhuang = value; }
        }

        /// <summary>
        /// Column 24, which separates the first flag in column 23 from the passive-skill pairs that
        /// start at column 25.
        /// </summary>
        public int FenJieCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FenJieCount;
            }
            set { m_FenJieCount = value; }
        }

        /// <summary>
        /// Returns the list object itself; a caller that adds to it changes what later readers of
        /// this row see.
        /// </summary>
        public List<int> PassiveSkillIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillIdList;
            }
            set { m_PassiveSkillIdList = value; }
        }

        public List<int> PassiveSkillDesList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillDesList;
            }
            set { m_PassiveSkillDesList = value; }
        }

        /// <summary>
        /// Column 31; it and SpecialAttrPercent in column 32 sit between the passive-skill columns
        /// and the IsXuanJiEquip flag in column 33.
        /// </summary>
        public int BaseAttrPercent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BaseAttrPercent;
            }
            set { m_BaseAttrPercent = value; }
        }

        public int SpecialAttrPercent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpecialAttrPercent;
            }
            set { m_SpecialAttrPercent = value; }
        }

        public bool IsXuanJiEquip
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsXuanJiEquip;
            }
            set { m_IsXuanJiEquip = value; }
        }

        /// <summary>
        /// Column 34, an integer between the flags in columns 33 and 35.
        /// </summary>
        public int XuanJiChangeJob
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_XuanJiChangeJob;
            }
            set { m_XuanJiChangeJob = value; }
        }

        public bool CanRongLian
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CanRongLian;
            }
            set { m_CanRongLian = value; }
        }

        public List<int> XuanJiAttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_XuanJiAttrIdList;
            }
            set { m_XuanJiAttrIdList = value; }
        }

        /// <summary>
        /// A single Load or Init leaves three entries here.
        /// </summary>
        public List<int> XuanJiAttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_XuanJiAttrValueList;
            }
            set { m_XuanJiAttrValueList = value; }
        }

        public void Load(string dataRow)
        {
            // The mode is read from the static DataProvider.IsDelayLoad on each call, so the
            // flag's value at load time decides how this row is parsed.
            if (!DataProvider.IsDelayLoad)
            {
                // Split keeps empty fields, so two adjacent tabs yield an empty string, which
                // int.Parse rejects with a FormatException.
                var strArrays = dataRow.Split('\t');
                m_Id = int.Parse(strArrays[0]);
                JieLvl = int.Parse(strArrays[1]);
                ModelId = int.Parse(strArrays[2]);
                EffectId = int.Parse(strArrays[3]);
                Component = int.Parse(strArrays[4]);
                // These setters do not check mIsInit, so assigning through them during loading
                // does not trigger Init.
                Attribute0ID = int.Parse(strArrays[5]);
                Attribute0Value = int.Parse(strArrays[6]);
                Attribute1ID = int.Parse(strArrays[7]);
                Attribute1Value = int.Parse(strArrays[8]);
                Attribute2ID = int.Parse(strArrays[9]);
                Attribute2Value = int.Parse(strArrays[10]);
                Attribute3ID = int.Parse(strArrays[11]);
                Attribute3Value = int.Parse(strArrays[12]);
                Attribute4ID = int.Parse(strArrays[13]);
                Attribute4Value = int.Parse(strArrays[14]);
                Attribute5ID = int.Parse(strArrays[15]);
                Attribute5Value = int.Parse(strArrays[16]);
                RMBAttribute = int.Parse(strArrays[17]);
                BroadcastRate = int.Parse(strArrays[18]);
                LevelRequest = int.Parse(strArrays[19]);
                StarCount = int.Parse(strArrays[20]);
                ShenDuanCount = int.Parse(strArrays[21]);
                TipsStrId = int.Parse(strArrays[22]);
                IsShenZhuang = strArrays[23].ToUpper().Equals("TRUE");
                FenJieCount = int.Parse(strArrays[24]);
                // Each Add appends to a list created with the instance and never cleared, so these
                // lists hold three entries after one load.
                m_PassiveSkillIdList.Add(int.Parse(strArrays[25]));
                m_PassiveSkillDesList.Add(int.Parse(strArrays[26]));
                m_PassiveSkillIdList.Add(int.Parse(strArrays[27]));
                m_PassiveSkillDesList.Add(int.Parse(strArrays[28]));
                m_PassiveSkillIdList.Add(int.Parse(strArrays[29]));
                m_PassiveSkillDesList.Add(int.Parse(strArrays[30]));
                BaseAttrPercent = int.Parse(strArrays[31]);
                SpecialAttrPercent = int.Parse(strArrays[32]);
                // The flag comparison ignores letter case but does not trim, so " TRUE" with a
                // leading space reads as false.
                IsXuanJiEquip = strArrays[33].ToUpper().Equals("TRUE");
                XuanJiChangeJob = int.Parse(strArrays[34]);
                CanRongLian = strArrays[35].ToUpper().Equals("TRUE");
                m_XuanJiAttrIdList.Add(int.Parse(strArrays[36]));
                m_XuanJiAttrValueList.Add(int.Parse(strArrays[37]));
                m_XuanJiAttrIdList.Add(int.Parse(strArrays[38]));
                m_XuanJiAttrValueList.Add(int.Parse(strArrays[39]));
                m_XuanJiAttrIdList.Add(int.Parse(strArrays[40]));
                m_XuanJiAttrValueList.Add(int.Parse(strArrays[41]));
                // Marking the row initialised here means no getter will call Init after an eager
                // load, and dataRow stays empty.
                mIsInit = true;
                return;
            }

            this.dataRow = dataRow;
            // Only the characters before the first tab are parsed; if the row contains no tab,
            // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        }

        /// <summary>
        /// Returns Id, which never calls Init, so identifying a row does not parse the rest of it.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Called only from the lazy getters; it splits the stored row again and starts at column
        /// 1, because Load already parsed column 0 into m_Id.
        /// </summary>
        private void Init()
        {
            var strArrays = dataRow.Split('\t');
            // An index past the end of a short row throws IndexOutOfRangeException here, on the
            // first property read rather than at load time.
            JieLvl = int.Parse(strArrays[1]);
            ModelId = int.Parse(strArrays[2]);
            EffectId = int.Parse(strArrays[3]);
            Component = int.Parse(strArrays[4]);
            Attribute0ID = int.Parse(strArrays[5]);
            Attribute0Value = int.Parse(strArrays[6]);
            Attribute1ID = int.Parse(strArrays[7]);
            Attribute1Value = int.Parse(strArrays[8]);
            Attribute2ID = int.Parse(strArrays[9]);
            Attribute2Value = int.Parse(strArrays[10]);
            Attribute3ID = int.Parse(strArrays[11]);
            Attribute3Value = int.Parse(strArrays[12]);
            Attribute4ID = int.Parse(strArrays[13]);
            Attribute4Value = int.Parse(strArrays[14]);
            // Attribute5 is the last pair, at columns 15 and 16.
            Attribute5ID = int.Parse(strArrays[15]);
            Attribute5Value = int.Parse(strArrays[16]);
            RMBAttribute = int.Parse(strArrays[17]);
            BroadcastRate = int.Parse(strArrays[18]);
            LevelRequest = int.Parse(strArrays[19]);
            StarCount = int.Parse(strArrays[20]);
            ShenDuanCount = int.Parse(strArrays[21]);
            TipsStrId = int.Parse(strArrays[22]);
            // Same flag rule as Load: upper-case the column and compare it with TRUE.
            IsShenZhuang = strArrays[23].ToUpper().Equals("TRUE");
            FenJieCount = int.Parse(strArrays[24]);
            // Init appends to the lists created by the field initialisers, which are still empty
            // here because a delayed Load adds nothing to them.
            m_PassiveSkillIdList.Add(int.Parse(strArrays[25]));
            m_PassiveSkillDesList.Add(int.Parse(strArrays[26]));
            m_PassiveSkillIdList.Add(int.Parse(strArrays[27]));
            m_PassiveSkillDesList.Add(int.Parse(strArrays[28]));
            m_PassiveSkillIdList.Add(int.Parse(strArrays[29]));
            m_PassiveSkillDesList.Add(int.Parse(strArrays[30]));
            BaseAttrPercent = int.Parse(strArrays[31]);
            SpecialAttrPercent = int.Parse(strArrays[32]);
            IsXuanJiEquip = strArrays[33].ToUpper().Equals("TRUE");
            XuanJiChangeJob = int.Parse(strArrays[34]);
            CanRongLian = strArrays[35].ToUpper().Equals("TRUE");
            // The last three pairs, columns 36 to 41, fill the XuanJi lists; 41 is the highest
            // index read, so a row needs at least 42 columns.
            m_XuanJiAttrIdList.Add(int.Parse(strArrays[36]));
            m_XuanJiAttrValueList.Add(int.Parse(strArrays[37]));
            m_XuanJiAttrIdList.Add(int.Parse(strArrays[38]));
            m_XuanJiAttrValueList.Add(int.Parse(strArrays[39]));
            m_XuanJiAttrIdList.Add(int.Parse(strArrays[40]));
            m_XuanJiAttrValueList.Add(int.Parse(strArrays[41]));
            mIsInit = true;
            // The stored row is dropped last, after mIsInit is set, so the text is released only
            // once every field has been filled.
            dataRow = string.Empty;
        }
    }
}
