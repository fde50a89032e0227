/*
 * Turns one tab-separated row of the continuous gift bag table into typed fields, parsed either at
 * once or on first use. Load reads the row. When DataProvider.IsDelayLoad is set, Load keeps the
 * raw text and parses only the Id column, and every other getter calls Init on first access to
 * parse the rest. When delay loading is off, Load parses all 49 columns itself and marks the
 * instance initialised, so Init is never reached. The eager branch of Load and Init repeat the
 * same column layout, so a change to the table has to be made in both places.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// A row type for the gift bag table; GetId returns Id, the one value that is available without
    /// parsing the whole row.
    /// </summary>
    public class Tab_ContinuousGiftBags : IDataUnit
    {
        private int m_Id;
        private int m_RMBID;
        private int m_RefreshType;
        private int m_Type;
        private int m_ImportantItemId;
        private int m_ImportantItemNum;
        /// <summary>
        /// List fields start empty and are only filled by Add during parsing, so after one parse
        /// they hold four item ids, four item counts, four fake object ids, four attribute id and
        /// value pairs, and seven dictionary ids.
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();
        private List<int> m_ItemNumList = new List<int>();
        private int m_DisplayType;
        private List<int> m_FakeObjIDList = new List<int>();
        private string m_leftShow;
        private List<int> m_AttrIdList = new List<int>();
        private List<String> m_AttrValueList = new List<String>();
        private string m_Texture;
        private string m_LeftDesSprite;
        private string m_RightDesSprite;
        private string m_CenterDesSprite;
        private List<int> m_StrDicIDList = new List<int>();
        private string m_CloseSpr;
        private int m_Combat;
        private int m_UiInfoId;
        private int m_RechargeJudgment;
        private int m_Mdid;
        private int m_ExistTime;
        private int m_ActivateType;
        private int m_ShowLevel;
        private int m_TrigerId;
        private int m_NextId;
        
        /// <summary>
        /// Holds the raw row only in delay mode, from Load until the first Init, which empties it
        /// again.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Becomes true once every column has been parsed; each getter except Id checks it and
        /// calls Init while it is false.
        /// </summary>
        private bool mIsInit = false;
        
        /// <summary>
        /// Reads the field directly because both branches of Load set m_Id, so reading Id never
        /// triggers a parse.
        /// </summary>
        public int Id {
            get{ return m_Id; }
            set { m_Id = value; }
        }        
        public int RMBID {
            get
            {
                // In delay mode the first read of any property other than Id parses the whole row,
                // so a malformed cell in any column throws here rather than in Load.
                if (!mIsInit)
                {
                    Init();
                }
                return m_RMBID;
            }
            set { m_RMBID = value; }
        }        
        public int RefreshType {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RefreshType;
            }
            set { m_RefreshType = value; }
        }        
        public int Type {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set { m_Type = value; }
        }        
        public int ImportantItemId {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ImportantItemId;
            }
            set { m_ImportantItemId = value; }
        }        
        public int ImportantItemNum {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ImportantItemNum;
            }
            set { m_ImportantItemNum = value; }
        }        
        /// <summary>
        /// Returns the stored list itself, not a copy; entry i pairs with entry i of ItemNumList
        /// because the two are filled from alternating columns.
        /// </summary>
        public List<int> ItemIdList {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIdList;
            }
            set { m_ItemIdList = value; }
        }
        
        public List<int> ItemNumList {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemNumList;
            }
            set { m_ItemNumList = value; }
        }        
        public int DisplayType {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DisplayType;
            }
            set { m_DisplayType = value; }
        }        
        public List<int> FakeObjIDList {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FakeObjIDList;
            }
            set { m_FakeObjIDList = value; }
        }
        
        public string leftShow {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_leftShow;
            }
            set { m_leftShow = value; }
        }        
        public List<int> AttrIdList {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set { m_AttrIdList = value; }
        }
        
        /// <summary>
        /// Attribute values are kept as raw strings, unlike the attribute ids, and entry i pairs
        /// with AttrIdList[i].
        /// </summary>
        public List<String> AttrValueList {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set { m_AttrValueList = value; }
        }        
        public string Texture {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Texture;
            }
            set { m_Texture = value; }
        }        
        public string LeftDesSprite {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LeftDesSprite;
            }
            set { m_LeftDesSprite = value; }
        }        
        public string RightDesSprite {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RightDesSprite;
            }
            set { m_RightDesSprite = value; }
        }        
        public string CenterDesSprite {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CenterDesSprite;
            }
            set { m_CenterDesSprite = value; }
        }        
        /// <summary>
        /// Filled from seven consecutive columns, 32 to 38, in column order.
        /// </summary>
        public List<int> StrDicIDList {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrDicIDList;
            }
            set { m_StrDicIDList = value; }
        }
        
        public string CloseSpr {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CloseSpr;
            }
            set { m_CloseSpr = value; }
        }        
        public int Combat {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Combat;
            }
            set { m_Combat = value; }
        }        
        public int UiInfoId {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UiInfoId;
            }
            set { m_UiInfoId = value; }
        }        
        public int RechargeJudgment {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RechargeJudgment;
            }
            set { m_RechargeJudgment = value; }
        }        
        public int Mdid {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Mdid;
            }
            set { m_Mdid = value; }
        }        
        public int ExistTime {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExistTime;
            }
            set { m_ExistTime = value; }
        }        
        public int ActivateType {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivateType;
            }
            set { m_ActivateType = value; }
        }        
        public int ShowLevel {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowLevel;
            }
            set { m_ShowLevel = value; }
        }        
        public int TrigerId {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TrigerId;
            }
            set { m_TrigerId = value; }
        }        
        public int NextId {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NextId;
            }
            set { m_NextId = value; }
        }
        
        public void Load(string dataRow)
        {
            // Delay mode stores the row text and parses only the first column, so later getters
            // can parse the rest when they are first read.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so a row starting "1001\t..." gives Id
                // 1001; a row with no tab makes IndexOf return -1, and Substring then throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }
            
            // Eager mode needs at least 49 columns (indexes 0 to 48); a shorter row throws
            // IndexOutOfRangeException, and a non-integer or empty cell in an int column makes
            // int.Parse throw FormatException.
            string[] strLists = dataRow.Split('\t');
            m_Id = int.Parse(strLists[0]);
            m_RMBID = int.Parse(strLists[1]);
            m_RefreshType = int.Parse(strLists[2]);
            m_Type = int.Parse(strLists[3]);
            m_ImportantItemId = int.Parse(strLists[4]);
            m_ImportantItemNum = int.Parse(strLists[5]);
            // Item ids and counts alternate across columns 6 to 13: columns 6 and 7 give
            // ItemIdList[0] and ItemNumList[0], columns 8 and 9 give index 1, and columns 12 and
            // 13 give index 3.
            m_ItemIdList.Add(int.Parse(strLists[6]));
            m_ItemNumList.Add(int.Parse(strLists[7]));
            m_ItemIdList.Add(int.Parse(strLists[8]));
            m_ItemNumList.Add(int.Parse(strLists[9]));
            m_ItemIdList.Add(int.Parse(strLists[10]));
            m_ItemNumList.Add(int.Parse(strLists[11]));
            m_ItemIdList.Add(int.Parse(strLists[12]));
            m_ItemNumList.Add(int.Parse(strLists[13]));
            m_DisplayType = int.Parse(strLists[14]);
            // Columns 15 to 18 become the four FakeObjIDList entries, in order.
            m_FakeObjIDList.Add(int.Parse(strLists[15]));
            m_FakeObjIDList.Add(int.Parse(strLists[16]));
            m_FakeObjIDList.Add(int.Parse(strLists[17]));
            m_FakeObjIDList.Add(int.Parse(strLists[18]));
            // String columns are stored exactly as they appear in the row, so an empty cell
            // becomes an empty string rather than null.
            m_leftShow = strLists[19];
            // Attribute ids and values alternate across columns 20 to 27, in the same way as the
            // item columns, so column 20 pairs with 21 and column 26 with 27.
            m_AttrIdList.Add(int.Parse(strLists[20]));
            m_AttrValueList.Add(strLists[21]);
            m_AttrIdList.Add(int.Parse(strLists[22]));
            m_AttrValueList.Add(strLists[23]);
            m_AttrIdList.Add(int.Parse(strLists[24]));
            m_AttrValueList.Add(strLists[25]);
            m_AttrIdList.Add(int.Parse(strLists[26]));
            m_AttrValueList.Add(strLists[27]);
            // Columns 28 to 31 are four string fields taken as they are.
            m_Texture = strLists[28];
            m_LeftDesSprite = strLists[29];
            m_RightDesSprite = strLists[30];
            m_CenterDesSprite = strLists[31];
            m_StrDicIDList.Add(int.Parse(strLists[32]));
            m_StrDicIDList.Add(int.Parse(strLists[33]));
            m_StrDicIDList.Add(int.Parse(strLists[34]));
            m_StrDicIDList.Add(int.Parse(strLists[35]));
            m_StrDicIDList.Add(int.Parse(strLists[36]));
            m_StrDicIDList.Add(int.Parse(strLists[37]));
            m_StrDicIDList.Add(int.Parse(strLists[38]));
            m_CloseSpr = strLists[39];
            // The int columns 40 to 48 close the row; column 48 is the last one the parse reads,
            // so any columns after it are ignored.
            m_Combat = int.Parse(strLists[40]);
            m_UiInfoId = int.Parse(strLists[41]);
            m_RechargeJudgment = int.Parse(strLists[42]);
            m_Mdid = int.Parse(strLists[43]);
            m_ExistTime = int.Parse(strLists[44]);
            m_ActivateType = int.Parse(strLists[45]);
            m_ShowLevel = int.Parse(strLists[46]);
            m_TrigerId = int.Parse(strLists[47]);
            m_NextId = int.Parse(strLists[48]);
            // Set only after every column has parsed, so if an earlier Parse throws, the flag
            // stays false.
            mIsInit = true;
        }        
        
        /// <summary>
        /// Returns the Id property, which never triggers a parse.
        /// </summary>
        public int GetId() { return Id; }
        
        /// <summary>
        /// Parses every column except Id from the stored row, matching the eager branch of Load
        /// column for column; it reads dataRow, so it relies on a delay-mode Load having stored the
        /// row first.
        /// </summary>
        private void Init()
        {
            // Splits the row kept by Load; Id was already parsed there, so column 0 is skipped
            // here.
            string[] strLists = dataRow.Split('\t');
            m_RMBID = int.Parse(strLists[1]);
            m_RefreshType = int.Parse(strLists[2]);
            m_Type = int.Parse(strLists[3]);
            m_ImportantItemId = int.Parse(strLists[4]);
            m_ImportantItemNum = int.Parse(strLists[5]);
            // Adds to the lists rather than replacing them; because mIsInit is set at the end, the
            // getters run this only once per loaded row.
            m_ItemIdList.Add(int.Parse(strLists[6]));
            m_ItemNumList.Add(int.Parse(strLists[7]));
            m_ItemIdList.Add(int.Parse(strLists[8]));
            m_ItemNumList.Add(int.Parse(strLists[9]));
            m_ItemIdList.Add(int.Parse(strLists[10]));
            m_ItemNumList.Add(int.Parse(strLists[11]));
            m_ItemIdList.Add(int.Parse(strLists[12]));
            m_ItemNumList.Add(int.Parse(strLists[13]));
            m_DisplayType = int.Parse(strLists[14]);
            m_FakeObjIDList.Add(int.Parse(strLists[15]));
            m_FakeObjIDList.Add(int.Parse(strLists[16]));
            m_FakeObjIDList.Add(int.Parse(strLists[17]));
            m_FakeObjIDList.Add(int.Parse(strLists[18]));
            m_leftShow = strLists[19];
            m_AttrIdList.Add(int.Parse(strLists[20]));
            m_AttrValueList.Add(strLists[21]);
            m_AttrIdList.Add(int.Parse(strLists[22]));
            m_AttrValueList.Add(strLists[23]);
            m_AttrIdList.Add(int.Parse(strLists[24]));
            m_AttrValueList.Add(strLists[25]);
            m_AttrIdList.Add(int.Parse(strLists[26]));
            m_AttrValueList.Add(strLists[27]);
            m_Texture = strLists[28];
            m_LeftDesSprite = strLists[29];
            m_RightDesSprite = strLists[30];
            m_CenterDesSprite = strLists[31];
            m_StrDicIDList.Add(int.Parse(strLists[32]));
            m_StrDicIDList.Add(int.Parse(strLists[33]));
            m_StrDicIDList.Add(int.Parse(strLists[34]));
            m_StrDicIDList.Add(int.Parse(strLists[35]));
            m_StrDicIDList.Add(int.Parse(strLists[36]));
            m_StrDicIDList.Add(int.Parse(strLists[37]));
            m_StrDicIDList.Add(int.Parse(strLists[38]));
            m_CloseSpr = strLists[39];
            m_Combat = int.Parse(strLists[40]);
            m_UiInfoId = int.Parse(strLists[41]);
            m_RechargeJudgment = int.Parse(strLists[42]);
            m_Mdid = int.Parse(strLists[43]);
            m_ExistTime = int.Parse(strLists[44]);
            m_ActivateType = int.Parse(strLists[45]);
            m_ShowLevel = int.Parse(strLists[46]);
            m_TrigerId = int.Parse(strLists[47]);
            m_NextId = int.Parse(strLists[48]);
            // Set before the row is cleared, so later getters skip Init and never split the
            // emptied dataRow.
            mIsInit = true;
            // Drops the raw text now that every column is held in typed fields.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Declares the provider for this row type; it adds no members of its own to DataInstance.
    /// </summary>
    public class Tab_ContinuousGiftBagsProvider : DataInstance<Tab_ContinuousGiftBags>
    {
    }
}
