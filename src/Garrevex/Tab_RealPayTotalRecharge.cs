/*
 * Holds one row of a tab-separated table as typed fields, mapping columns 0 through 38 to
 * integers, strings, floats and three integer lists. Load either parses the whole row at once or,
 * when DataProvider.IsDelayLoad is set, keeps the raw text and parses only the Id so the row can
 * still be found by GetId. In the delayed case every getter except Id checks mIsInit and calls
 * Init on first access. Init parses the remaining columns from the kept text and then drops it.
 * Load and Init must stay in step column by column.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System.Globalization;
    
    /// <summary>
    /// Tab_RealPayTotalRecharge
    /// </summary>
    public class Tab_RealPayTotalRecharge : IDataUnit
    {
        /// <summary>
        /// Backing field for the row key from column 0. Both Load paths fill it, which is why Id
        /// needs no Init check.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// Unlike the other properties, Id and GetId never trigger Init, so looking a row up by key
        /// costs no further parsing on a delay-loaded row.
        /// </summary>
        public int Id
        {
            get{return m_Id;}
            set{m_Id = value;}
        }
        /// <summary>
        /// Every remaining getter follows this pattern. On the first read of a delay-loaded row it
        /// calls Init, which fills all fields at once, so later reads of any property return stored
        /// values without parsing again.
        /// </summary>
        public int Index
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_Index;
            }
            // Setters write only the backing field and leave mIsInit unchanged. On a delay-loaded
            // row, a getter read after an assignment therefore still runs Init, which rewrites the
            // field from the stored text.
            set{m_Index = value;}
        }
        private int m_Index;
        /// <summary>
        /// Column 2, read as a plain integer; int.Parse throws on a blank or non-numeric cell.
        /// </summary>
        public int WorldLvMin
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_WorldLvMin;
            }
            set{m_WorldLvMin = value;}
        }
        private int m_WorldLvMin;
        public int WorldLvMax
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_WorldLvMax;
            }
            set{m_WorldLvMax = value;}
        }
        private int m_WorldLvMax;
        /// <summary>
        /// Column 4, parsed as an int; a value beyond the int range makes int.Parse throw
        /// OverflowException while the row is being parsed.
        /// </summary>
        public int RechargeNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RechargeNum;
            }
            set{m_RechargeNum = value;}
        }
        private int m_RechargeNum;
        /// <summary>
        /// Receives four values from columns 5 through 8 in that order, so column 5 ends up at
        /// index 0 and column 8 at index 3.
        /// </summary>
        private List<int> m_ItemByJobList = new List<int>();
        public List<int> ItemByJobList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_ItemByJobList;
            }
            set{m_ItemByJobList = value;}
        }
        /// <summary>
        /// Filled from columns 9, 11, 13, 15 and 17, and each entry pairs by index with
        /// RewardItemNumList. For example, column 11 becomes index 1 here and its neighbour, column
        /// 12, becomes index 1 in the count list.
        /// </summary>
        private List<int> m_RewardItemIdList = new List<int>();
        public List<int> RewardItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardItemIdList;
            }
            set{m_RewardItemIdList = value;}
        }
        /// <summary>
        /// Filled from columns 10, 12, 14, 16 and 18, giving five entries that line up by index
        /// with RewardItemIdList.
        /// </summary>
        private List<int> m_RewardItemNumList = new List<int>();
        public List<int> RewardItemNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardItemNumList;
            }
            set{m_RewardItemNumList = value;}
        }
        /// <summary>
        /// Column 19, kept as the raw cell text with no conversion, so an empty cell yields an
        /// empty string rather than an error.
        /// </summary>
        public string BigFake
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_BigFake;
            }
            set{m_BigFake = value;}
        }
        private string m_BigFake;
        public string TitleIconName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_TitleIconName;
            }
            set{m_TitleIconName = value;}
        }
        private string m_TitleIconName;
        /// <summary>
        /// Columns 21 to 23 supply this X and the following Y and Z, all parsed with the invariant
        /// culture.
        /// </summary>
        public float TitleIconPositionX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_TitleIconPositionX;
            }
            set{m_TitleIconPositionX = value;}
        }
        private float m_TitleIconPositionX;
        public float TitleIconPositionY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_TitleIconPositionY;
            }
            set{m_TitleIconPositionY = value;}
        }
        private float m_TitleIconPositionY;
        public float TitleIconPositionZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_TitleIconPositionZ;
            }
            set{m_TitleIconPositionZ = value;}
        }
        private float m_TitleIconPositionZ;
        public string DescIconName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_DescIconName;
            }
            set{m_DescIconName = value;}
        }
        private string m_DescIconName;
        public float DescIconPositionX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_DescIconPositionX;
            }
            set{m_DescIconPositionX = value;}
        }
        private float m_DescIconPositionX;
        public float DescIconPositionY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_DescIconPositionY;
            }
            set{m_DescIconPositionY = value;}
        }
        private float m_DescIconPositionY;
        public float DescIconPositionZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_DescIconPositionZ;
            }
            set{m_DescIconPositionZ = value;}
        }
        private float m_DescIconPositionZ;
        public string RewardShowTitleIcon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardShowTitleIcon;
            }
            set{m_RewardShowTitleIcon = value;}
        }
        private string m_RewardShowTitleIcon;
        public float RewardShowTitleIconPositionX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardShowTitleIconPositionX;
            }
            set{m_RewardShowTitleIconPositionX = value;}
        }
        private float m_RewardShowTitleIconPositionX;
        public float RewardShowTitleIconPositionY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardShowTitleIconPositionY;
            }
            set{m_RewardShowTitleIconPositionY = value;}
        }
        private float m_RewardShowTitleIconPositionY;
        public float RewardShowTitleIconPositionZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardShowTitleIconPositionZ;
            }
            set{m_RewardShowTitleIconPositionZ = value;}
        }
        private float m_RewardShowTitleIconPositionZ;
        public int SkillId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_SkillId;
            }
            set{m_SkillId = value;}
        }
        private int m_SkillId;
        public int DailyRewardId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_DailyRewardId;
            }
            set{m_DailyRewardId = value;}
        }
        private int m_DailyRewardId;
        public string FakeObjName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_FakeObjName;
            }
            set{m_FakeObjName = value;}
        }
        private string m_FakeObjName;
        public int RewardShowType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardShowType;
            }
            set{m_RewardShowType = value;}
        }
        private int m_RewardShowType;
        public int RewardFakeObjId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardFakeObjId;
            }
            set{m_RewardFakeObjId = value;}
        }
        private int m_RewardFakeObjId;
        public string RewardFakeObjName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardFakeObjName;
            }
            set{m_RewardFakeObjName = value;}
        }
        private string m_RewardFakeObjName;
        public string RewardSpriteName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_RewardSpriteName;
            }
            set{m_RewardSpriteName = value;}
        }
        private string m_RewardSpriteName;
        #region Load & Init
        /// <summary>
        /// False until one of the two parsing paths has filled every column; the getters test it to
        /// decide whether Init still has to run.
        /// </summary>
        private bool mIsInit;
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init. Init clears it
        /// afterwards, so the text is parsed at most once per successful initialisation.
        /// </summary>
        private string dataRow = string.Empty;
        
        /// <summary>
        /// The load.
        /// </summary>
        /// <param name="dataRow">Data row.</param>
        public void Load(string dataRow)
        {
            // The flag is read when Load runs, so its value at that moment decides for this row
            // whether parsing happens now or on the first property read.
            if (DataProvider.IsDelayLoad)
            {
                // The whole line is kept so that Init can parse the rest later.
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here; a line beginning with 7
                // followed by a tab gives Id 7. A line with no tab makes IndexOf return -1, and
                // Substring then throws ArgumentOutOfRangeException.
                this.m_Id = int.Parse((dataRow.Substring(0, dataRow.IndexOf('\t'))));
                // Returning here leaves mIsInit false, which is what makes the getters call Init
                // later.
                return;
            }
            
            // Split keeps empty cells, so two adjacent tabs still count as a column and the fixed
            // indexes below stay aligned. A row with fewer than 39 cells makes one of the lookups
            // throw IndexOutOfRangeException.
            string[] dataList = dataRow.Split('\t');
            m_Id = int.Parse(dataList[0]);
            
            m_Index = int.Parse(dataList[1]);
            
            m_WorldLvMin = int.Parse(dataList[2]);
            
            m_WorldLvMax = int.Parse(dataList[3]);
            
            m_RechargeNum = int.Parse(dataList[4]);
            
            // The list values are appended, so each list holds exactly this row's entries only if
            // it was empty when Load started.
            m_ItemByJobList.Add(int.Parse(dataList[5]));
            
            m_ItemByJobList.Add(int.Parse(dataList[6]));
            
            m_ItemByJobList.Add(int.Parse(dataList[7]));
            
            m_ItemByJobList.Add(int.Parse(dataList[8]));
            
            // Id and count columns alternate from here on. The two Add calls of each pair must
            // stay next to each other to keep both lists the same length, with matching entries at
            // every index.
            m_RewardItemIdList.Add(int.Parse(dataList[9]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[10]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[11]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[12]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[13]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[14]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[15]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[16]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[17]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[18]));
            
            m_BigFake = dataList[19];
            
            m_TitleIconName = dataList[20];
            
            // InvariantCulture makes a cell such as 1.5 parse as one and a half whatever the
            // device's regional settings. Under a culture that uses a comma as the decimal
            // separator, the same text would otherwise parse differently or fail.
            m_TitleIconPositionX = float.Parse(dataList[21], CultureInfo.InvariantCulture);
            
            m_TitleIconPositionY = float.Parse(dataList[22], CultureInfo.InvariantCulture);
            
            m_TitleIconPositionZ = float.Parse(dataList[23], CultureInfo.InvariantCulture);
            
            m_DescIconName = dataList[24];
            
            m_DescIconPositionX = float.Parse(dataList[25], CultureInfo.InvariantCulture);
            
            m_DescIconPositionY = float.Parse(dataList[26], CultureInfo.InvariantCulture);
            
            m_DescIconPositionZ = float.Parse(dataList[27], CultureInfo.InvariantCulture);
            
            m_RewardShowTitleIcon = dataList[28];
            
            m_RewardShowTitleIconPositionX = float.Parse(dataList[29], CultureInfo.InvariantCulture);
            
            m_RewardShowTitleIconPositionY = float.Parse(dataList[30], CultureInfo.InvariantCulture);
            
            m_RewardShowTitleIconPositionZ = float.Parse(dataList[31], CultureInfo.InvariantCulture);
            
            m_SkillId = int.Parse(dataList[32]);
            
            m_DailyRewardId = int.Parse(dataList[33]);
            
            m_FakeObjName = dataList[34];
            
            m_RewardShowType = int.Parse(dataList[35]);
            
            m_RewardFakeObjId = int.Parse(dataList[36]);
            
            m_RewardFakeObjName = dataList[37];
            
            m_RewardSpriteName = dataList[38];
            // Set last, after every column has parsed; if any Parse throws, the flag stays false.
            mIsInit = true;
        }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>The identifier.</returns>
        public int GetId()
        {
            // Goes through Id rather than a lazy getter, so it works without parsing the deferred
            // columns.
            return Id;
        }
        
        /// <summary>
        /// Parses columns 1 through 38 from the kept row in the same order and with the same
        /// conversions as Load. Column 0 is skipped because the delayed Load already set m_Id. Init
        /// relies on Load having stored a row first.
        /// </summary>
        private void Init()
        {
            string[] dataList = dataRow.Split('\t');
            
            // These column indexes must match those in Load exactly, so a change to the table
            // layout means editing both methods.
            m_Index = int.Parse(dataList[1]);
            
            m_WorldLvMin = int.Parse(dataList[2]);
            
            m_WorldLvMax = int.Parse(dataList[3]);
            
            m_RechargeNum = int.Parse(dataList[4]);
            
            m_ItemByJobList.Add(int.Parse(dataList[5]));
            
            m_ItemByJobList.Add(int.Parse(dataList[6]));
            
            m_ItemByJobList.Add(int.Parse(dataList[7]));
            
            m_ItemByJobList.Add(int.Parse(dataList[8]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[9]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[10]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[11]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[12]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[13]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[14]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[15]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[16]));
            
            m_RewardItemIdList.Add(int.Parse(dataList[17]));
            
            m_RewardItemNumList.Add(int.Parse(dataList[18]));
            
            m_BigFake = dataList[19];
            
            m_TitleIconName = dataList[20];
            
            // Uses the same invariant-culture parsing as Load, so both paths produce identical
            // values for a given row.
            m_TitleIconPositionX = float.Parse(dataList[21], CultureInfo.InvariantCulture);
            
            m_TitleIconPositionY = float.Parse(dataList[22], CultureInfo.InvariantCulture);
            
            m_TitleIconPositionZ = float.Parse(dataList[23], CultureInfo.InvariantCulture);
            
            m_DescIconName = dataList[24];
            
            m_DescIconPositionX = float.Parse(dataList[25], CultureInfo.InvariantCulture);
            
            m_DescIconPositionY = float.Parse(dataList[26], CultureInfo.InvariantCulture);
            
            m_DescIconPositionZ = float.Parse(dataList[27], CultureInfo.InvariantCulture);
            
            m_RewardShowTitleIcon = dataList[28];
            
            m_RewardShowTitleIconPositionX = float.Parse(dataList[29], CultureInfo.InvariantCulture);
            
            m_RewardShowTitleIconPositionY = float.Parse(dataList[30], CultureInfo.InvariantCulture);
            
            m_RewardShowTitleIconPositionZ = float.Parse(dataList[31], CultureInfo.InvariantCulture);
            
            m_SkillId = int.Parse(dataList[32]);
            
            m_DailyRewardId = int.Parse(dataList[33]);
            
            m_FakeObjName = dataList[34];
            
            m_RewardShowType = int.Parse(dataList[35]);
            
            m_RewardFakeObjId = int.Parse(dataList[36]);
            
            m_RewardFakeObjName = dataList[37];
            
            m_RewardSpriteName = dataList[38];
            // If any Parse above throws, this line is not reached and mIsInit stays false, so the
            // next getter call runs Init again. The lists then already hold the entries added
            // before the failure.
            mIsInit = true;
            // Dropping the text frees it once every field holds its parsed value, and mIsInit now
            // stops Init from running on the emptied string.
            dataRow = string.Empty;
            
        }
        
        #endregion
    }//End Tab_RealPayTotalRecharge
}//End namespace
