/*
 * Models one wide row of 32 tab-separated columns. It holds an ID, name and icon text, seven
 * integer settings, three base attribute pairs, six special attribute pairs, a path ID, two text
 * fields and two trailing integers. Load parses the ID up front. When DataProvider.IsDelayLoad is
 * set, Load stores the row, and Init later reads columns 1 to 31 on the first non-ID getter call;
 * otherwise Load reads them all at once. Each lazy getter checks mIsInit, so a single read of any
 * field fills every field, and the row text is dropped afterwards.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieYuanBase : IDataUnit
    {
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private string m_Name;

        public string Name
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set { m_Name = value; }
        }

        private string m_Icon;

        public string Icon
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set { m_Icon = value; }
        }

        private int m_Quality;

        public int Quality
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Quality;
            }
            set { m_Quality = value; }
        }

        private int m_SpecialSymbol;

        public int SpecialSymbol
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpecialSymbol;
            }
            set { m_SpecialSymbol = value; }
        }

        private int m_Component;

        public int Component
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Component;
            }
            set { m_Component = value; }
        }

        private int m_SuitId;

        public int SuitId
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SuitId;
            }
            set { m_SuitId = value; }
        }

        private int m_UnLockLevel;

        public int UnLockLevel
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnLockLevel;
            }
            set { m_UnLockLevel = value; }
        }

        private int m_Decompose;

        public int Decompose
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Decompose;
            }
            set { m_Decompose = value; }
        }

        /// <summary>
        /// BaseAttrIdList and BaseAttrValueList each receive exactly three entries per parse, from
        /// the interleaved columns 9 to 14.
        /// </summary>
        private List<int> m_BaseAttrIdList = new List<int>();

        public List<int> BaseAttrIdList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BaseAttrIdList;
            }
            set { m_BaseAttrIdList = value; }
        }

        private List<int> m_BaseAttrValueList = new List<int>();

        public List<int> BaseAttrValueList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BaseAttrValueList;
            }
            set { m_BaseAttrValueList = value; }
        }

        /// <summary>
        /// The special lists take six pairs from columns 15 to 26. Pair i reads info[15 + 2i] for
        /// the ID and info[16 + 2i] for the value, so i = 5 uses columns 25 and 26.
        /// </summary>
        private List<int> m_SpecialAttrIdList = new List<int>();

        public List<int> SpecialAttrIdList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpecialAttrIdList;
            }
            set { m_SpecialAttrIdList = value; }
        }

        private List<int> m_SpecialAttrValueList = new List<int>();

        public List<int> SpecialAttrValueList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpecialAttrValueList;
            }
            set { m_SpecialAttrValueList = value; }
        }

        /// <summary>
        /// Read from column 27, after all the attribute pairs. Inserting or removing a pair in the
        /// table would shift this column and every later one.
        /// </summary>
        private int m_GetPathId;

        public int GetPathId
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GetPathId;
            }
            set { m_GetPathId = value; }
        }

        /// <summary>
        /// Describe and DropModle are plain text from columns 28 and 29, so empty columns give
        /// empty strings rather than exceptions.
        /// </summary>
        private string m_Describe;

        public string Describe
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Describe;
            }
            set { m_Describe = value; }
        }

        private string m_DropModle;

        public string DropModle
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropModle;
            }
            set { m_DropModle = value; }
        }

        private int m_SystemRemind;

        public int SystemRemind
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SystemRemind;
            }
            set { m_SystemRemind = value; }
        }

        /// <summary>
        /// Comes from column 31, the last one read. The row needs at least 32 columns or indexing
        /// throws; any columns beyond that are ignored.
        /// </summary>
        private int m_MaxLevelUp;

        public int MaxLevelUp
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxLevelUp;
            }
            set { m_MaxLevelUp = value; }
        }

        /// <summary>
        /// Shared guard for every getter except ID. Once it is true, dataRow is no longer
        /// consulted.
        /// </summary>
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only column 0 is parsed here, so a malformed later column goes unnoticed until
                // the first lazy read throws from Init.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] info = dataRow.Split('\t');
                m_ID = int.Parse(info[0]);
                m_Name = info[1];
                m_Icon = info[2];
                m_Quality = int.Parse(info[3]);
                m_SpecialSymbol = int.Parse(info[4]);
                m_Component = int.Parse(info[5]);
                m_SuitId = int.Parse(info[6]);
                m_UnLockLevel = int.Parse(info[7]);
                m_Decompose = int.Parse(info[8]);
                // Base pair i reads info[9 + 2i] and then info[10 + 2i]: i = 0 uses columns 9 and
                // 10, and i = 2 uses columns 13 and 14.
                m_BaseAttrIdList.Add(int.Parse(info[9]));
                m_BaseAttrValueList.Add(int.Parse(info[10]));
                m_BaseAttrIdList.Add(int.Parse(info[11]));
                m_BaseAttrValueList.Add(int.Parse(info[12]));
                m_BaseAttrIdList.Add(int.Parse(info[13]));
                m_BaseAttrValueList.Add(int.Parse(info[14]));
                m_SpecialAttrIdList.Add(int.Parse(info[15]));
                m_SpecialAttrValueList.Add(int.Parse(info[16]));
                m_SpecialAttrIdList.Add(int.Parse(info[17]));
                m_SpecialAttrValueList.Add(int.Parse(info[18]));
                m_SpecialAttrIdList.Add(int.Parse(info[19]));
                m_SpecialAttrValueList.Add(int.Parse(info[20]));
                m_SpecialAttrIdList.Add(int.Parse(info[21]));
                m_SpecialAttrValueList.Add(int.Parse(info[22]));
                m_SpecialAttrIdList.Add(int.Parse(info[23]));
                m_SpecialAttrValueList.Add(int.Parse(info[24]));
                m_SpecialAttrIdList.Add(int.Parse(info[25]));
                m_SpecialAttrValueList.Add(int.Parse(info[26]));
                // Index 27 follows directly after the last special pair at columns 25 and 26.
                m_GetPathId = int.Parse(info[27]);
                m_Describe = info[28];
                m_DropModle = info[29];
                m_SystemRemind = int.Parse(info[30]);
                m_MaxLevelUp = int.Parse(info[31]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Mirrors the eager branch of Load except for column 0, which Load has already handled.
        /// The two column maps must be changed together.
        /// </summary>
        private void Init()
        {
            string[] info = dataRow.Split('\t');
            m_Name = info[1];
            m_Icon = info[2];
            m_Quality = int.Parse(info[3]);
            m_SpecialSymbol = int.Parse(info[4]);
            m_Component = int.Parse(info[5]);
            m_SuitId = int.Parse(info[6]);
            m_UnLockLevel = int.Parse(info[7]);
            m_Decompose = int.Parse(info[8]);
            m_BaseAttrIdList.Add(int.Parse(info[9]));
            m_BaseAttrValueList.Add(int.Parse(info[10]));
            m_BaseAttrIdList.Add(int.Parse(info[11]));
            m_BaseAttrValueList.Add(int.Parse(info[12]));
            m_BaseAttrIdList.Add(int.Parse(info[13]));
            m_BaseAttrValueList.Add(int.Parse(info[14]));
            m_SpecialAttrIdList.Add(int.Parse(info[15]));
            m_SpecialAttrValueList.Add(int.Parse(info[16]));
            m_SpecialAttrIdList.Add(int.Parse(info[17]));
            m_SpecialAttrValueList.Add(int.Parse(info[18]));
            m_SpecialAttrIdList.Add(int.Parse(info[19]));
            m_SpecialAttrValueList.Add(int.Parse(info[20]));
            m_SpecialAttrIdList.Add(int.Parse(info[21]));
            m_SpecialAttrValueList.Add(int.Parse(info[22]));
            m_SpecialAttrIdList.Add(int.Parse(info[23]));
            m_SpecialAttrValueList.Add(int.Parse(info[24]));
            m_SpecialAttrIdList.Add(int.Parse(info[25]));
            m_SpecialAttrValueList.Add(int.Parse(info[26]));
            m_GetPathId = int.Parse(info[27]);
            m_Describe = info[28];
            m_DropModle = info[29];
            m_SystemRemind = int.Parse(info[30]);
            m_MaxLevelUp = int.Parse(info[31]);
            // If any parse above throws, this line is not reached. mIsInit then stays false while
            // the lists keep the entries already appended, so a retried read appends them again.
            mIsInit = true;
            dataRow = String.Empty;
        }

        /// <summary>
        /// Holds the row only between a delayed Load and the first lazy read; it is empty at all
        /// other times.
        /// </summary>
        private String dataRow = String.Empty;
    }

    public class Tab_JieYuanBaseProvider : DataInstance<Tab_JieYuanBase>
    {
    } 
}
