/*
 * Holds one row of a 29-column tab-separated table describing an option in a job-change screen.
 * Each row holds a name, six picture and icon names in paired male and female columns, a type with
 * three parameters, mission, dictionary and phase ids, a list of four phases, a skip cost, six
 * model ids, an item id, a string id and an advanced name. Load parses every column unless
 * DataProvider.IsDelayLoad is set. In that mode it stores the row and parses only ID, and the
 * first read of any other property calls Init to parse columns 1 to 28 and release the text. Load
 * must come before those reads, since Init fails on the initial empty text.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
namespace Garrevex
{
    //新版换职业门派创建界面表
    public class Tab_ChangeJobBase : IDataUnit
    {
        int m_ID;
        /// <summary>
        /// Filled by both Load paths and read without an Init check, which lets GetId return the
        /// key of a delayed row cheaply.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// String columns are copied as they appear between tabs, with no trimming, so surrounding
        /// spaces in the table stay in the value.
        /// </summary>
        string m_MenPaiName;
        public string MenPaiName
        {
            get
            {
                // Any getter except ID's can be the first to run Init, and Init fills every field
                // at once.
                if (mIsInit == false)
                {
                    Init();
                }
                return m_MenPaiName;
            }
            set
            { m_MenPaiName = value; }
        }
        string m_HeadPic;
        public string HeadPic
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_HeadPic;
            }
            set
            { m_HeadPic = value; }
        }
        string m_HeadPicFemale;
        /// <summary>
        /// The female variant of each picture, icon and model comes from its own column, one to the
        /// right of the male one in the row.
        /// </summary>
        public string HeadPicFemale
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_HeadPicFemale;
            }
            set
            { m_HeadPicFemale = value; }
        }
        string m_TargetHeadPic;
        public string TargetHeadPic
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_TargetHeadPic;
            }
            set
            { m_TargetHeadPic = value; }
        }
        string m_TargetHeadPicFemale;
        public string TargetHeadPicFemale
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_TargetHeadPicFemale;
            }
            set
            { m_TargetHeadPicFemale = value; }
        }
        string m_ShowIcon;
        public string ShowIcon
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ShowIcon;
            }
            set
            { m_ShowIcon = value; }
        }
        string m_ShowIconFemale;
        public string ShowIconFemale
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ShowIconFemale;
            }
            set
            { m_ShowIconFemale = value; }
        }
        int m_Type;
        public int Type
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_Type;
            }
            set
            { m_Type = value; }
        }
        /// <summary>
        /// Always three entries after a parse, taken from columns 9, 10 and 11 in that order.
        /// </summary>
        List<int> m_ParamList = new List<int>();
        public List<int> ParamList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ParamList;
            }
            set
            { m_ParamList = value; }
        }
        int m_OpenMissionID;
        public int OpenMissionID
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_OpenMissionID;
            }
            set
            { m_OpenMissionID = value; }
        }
        int m_DictID;
        public int DictID
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_DictID;
            }
            set
            { m_DictID = value; }
        }
        /// <summary>
        /// Taken from column 14, the column just before the four PhaseList columns.
        /// </summary>
        int m_FinalPhase;
        public int FinalPhase
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_FinalPhase;
            }
            set
            { m_FinalPhase = value; }
        }
        /// <summary>
        /// Always four entries, from columns 15 to 18 in order; position 0 holds column 15.
        /// </summary>
        List<int> m_PhaseList = new List<int>();
        public List<int> PhaseList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_PhaseList;
            }
            set
            { m_PhaseList = value; }
        }
        /// <summary>
        /// Column 19, parsed as a 32-bit int; a value beyond int's range throws an
        /// OverflowException.
        /// </summary>
        int m_SkipMoney;
        public int SkipMoney
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_SkipMoney;
            }
            set
            { m_SkipMoney = value; }
        }
        int m_FakeObjId;
        public int FakeObjId
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_FakeObjId;
            }
            set
            { m_FakeObjId = value; }
        }
        int m_FakeObjIdFemale;
        public int FakeObjIdFemale
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_FakeObjIdFemale;
            }
            set
            { m_FakeObjIdFemale = value; }
        }
        int m_CardFakeObjId;
        public int CardFakeObjId
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_CardFakeObjId;
            }
            set
            { m_CardFakeObjId = value; }
        }
        int m_CardFakeObjIdFemale;
        public int CardFakeObjIdFemale
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_CardFakeObjIdFemale;
            }
            set
            { m_CardFakeObjIdFemale = value; }
        }
        int m_FakeObjIdFinish;
        public int FakeObjIdFinish
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_FakeObjIdFinish;
            }
            set
            { m_FakeObjIdFinish = value; }
        }
        int m_FakeObjIdFemaleFinish;
        public int FakeObjIdFemaleFinish
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_FakeObjIdFemaleFinish;
            }
            set
            { m_FakeObjIdFemaleFinish = value; }
        }
        int m_ItemID;
        public int ItemID
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ItemID;
            }
            set
            { m_ItemID = value; }
        }
        int m_StrDictionary;
        public int StrDictionary
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_StrDictionary;
            }
            set
            { m_StrDictionary = value; }
        }
        /// <summary>
        /// Column 28 is the last one read. A row with only 28 columns throws here, after the
        /// earlier fields and list entries have already been set.
        /// </summary>
        string m_AdvancedName;
        public string AdvancedName
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_AdvancedName;
            }
            set
            { m_AdvancedName = value; }
        }

        /// <summary>
        /// False until a full parse has succeeded; eager Load sets it at the end, and Init sets it
        /// once all columns have parsed.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; it is empty otherwise.
        /// </summary>
        private String dataRow = String.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // The parameter hides the field of the same name, so "this." is needed for the row
                // to be stored.
                this.dataRow = dataRow;
                // Parses only the leading id, e.g. "15\t..." gives 15; if the row has no tab,
                // IndexOf returns -1 and Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path. Extra trailing columns are ignored, and any missing column up to 28
            // throws IndexOutOfRangeException.
            string[] row = dataRow.Split('\t');
            m_ID = int.Parse(row[0]);
            m_MenPaiName = row[1];
            m_HeadPic = row[2];
            m_HeadPicFemale = row[3];
            m_TargetHeadPic = row[4];
            m_TargetHeadPicFemale = row[5];
            m_ShowIcon = row[6];
            m_ShowIconFemale = row[7];
            m_Type = int.Parse(row[8]);
            // Appends to the list created with the field, so a second Load on the same object
            // leaves six entries instead of three.
            m_ParamList.Add(int.Parse(row[9]));
            m_ParamList.Add(int.Parse(row[10]));
            m_ParamList.Add(int.Parse(row[11]));
            m_OpenMissionID = int.Parse(row[12]);
            m_DictID = int.Parse(row[13]);
            m_FinalPhase = int.Parse(row[14]);
            // The four phase columns are added in order, so PhaseList[3] comes from column 18.
            m_PhaseList.Add(int.Parse(row[15]));
            m_PhaseList.Add(int.Parse(row[16]));
            m_PhaseList.Add(int.Parse(row[17]));
            m_PhaseList.Add(int.Parse(row[18]));
            m_SkipMoney = int.Parse(row[19]);
            m_FakeObjId = int.Parse(row[20]);
            m_FakeObjIdFemale = int.Parse(row[21]);
            m_CardFakeObjId = int.Parse(row[22]);
            m_CardFakeObjIdFemale = int.Parse(row[23]);
            m_FakeObjIdFinish = int.Parse(row[24]);
            m_FakeObjIdFemaleFinish = int.Parse(row[25]);
            m_ItemID = int.Parse(row[26]);
            m_StrDictionary = int.Parse(row[27]);
            m_AdvancedName = row[28];

            mIsInit = true;
        }
        /// <summary>
        /// Returns ID through its property, so no parsing is triggered in delayed mode.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            // Mirrors the eager branch column for column, starting at 1 because ID was parsed
            // during Load.
            string[] row = dataRow.Split('\t');
            m_MenPaiName = row[1];
            m_HeadPic = row[2];
            m_HeadPicFemale = row[3];
            m_TargetHeadPic = row[4];
            m_TargetHeadPicFemale = row[5];
            m_ShowIcon = row[6];
            m_ShowIconFemale = row[7];
            m_Type = int.Parse(row[8]);
            m_ParamList.Add(int.Parse(row[9]));
            m_ParamList.Add(int.Parse(row[10]));
            m_ParamList.Add(int.Parse(row[11]));
            m_OpenMissionID = int.Parse(row[12]);
            m_DictID = int.Parse(row[13]);
            m_FinalPhase = int.Parse(row[14]);
            m_PhaseList.Add(int.Parse(row[15]));
            m_PhaseList.Add(int.Parse(row[16]));
            m_PhaseList.Add(int.Parse(row[17]));
            m_PhaseList.Add(int.Parse(row[18]));
            m_SkipMoney = int.Parse(row[19]);
            m_FakeObjId = int.Parse(row[20]);
            m_FakeObjIdFemale = int.Parse(row[21]);
            m_CardFakeObjId = int.Parse(row[22]);
            m_CardFakeObjIdFemale = int.Parse(row[23]);
            m_FakeObjIdFinish = int.Parse(row[24]);
            m_FakeObjIdFemaleFinish = int.Parse(row[25]);
            m_ItemID = int.Parse(row[26]);
            m_StrDictionary = int.Parse(row[27]);
            m_AdvancedName = row[28];

            mIsInit = true;
            // Releases the stored row after a full parse; the flag above keeps this empty string
            // from ever being split by Init.
            dataRow = String.Empty;
        }
    }

    //新版换职业门派创建界面表
    public class Tab_ChangeJobBaseProvider : DataInstance<Tab_ChangeJobBase>
    {
    }
}
