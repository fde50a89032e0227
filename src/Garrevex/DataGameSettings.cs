/*
 * Turns tab-separated text rows into typed records for four game data tables, and pairs each
 * record class with an empty provider subclass of DataInstance. Each record's Load reads the
 * static DataProvider.IsDelayLoad flag. When the flag is set, Load keeps the raw row and parses
 * only the first column as the key; otherwise it splits the row and fills every field at once. In
 * delayed mode, the first read of any property other than the key calls Init, which splits the
 * saved row, fills the remaining fields and lists, marks the record initialised and drops the
 * saved text. Load and Init parse the same columns in the same order, so a column added to one has
 * to be added to the other.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{

    /// <summary>
    /// Record for one row of at least ten tab-separated columns. Column 0 is the int key, columns
    /// 1, 2 and 9 are kept as text, and columns 3 to 8 are parsed as ints. Any columns after index
    /// 9 are split off but never read.
    /// </summary>
    public class Tab_ChapterCardBase : IDataUnit
    {
        /// <summary>
        /// The key getter reads the field directly and never triggers Init, because Load fills m_ID
        /// in both modes. This means looking a record up by its key does not force the rest of the
        /// row to be parsed.
        /// </summary>
        public int ID
        {
            get => m_ID;
            set => m_ID = value;
        }

        public string CardName
        {
            // Every other getter follows this pattern. On the first read after a delayed Load,
            // Init parses the saved row; after that, or after an eager Load, mIsInit is already
            // true and the field is returned directly. Setters only write the field and leave
            // mIsInit untouched.
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_CardName;
            }
            set => m_CardName = value;
        }

        /// <summary>
        /// Text columns are stored exactly as split, with no trimming, so an empty column gives an
        /// empty string rather than null once the row is parsed.
        /// </summary>
        public string CardDesc
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_CardDesc;
            }
            set => m_CardDesc = value;
        }

        public int UIModelID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_UIModelID;
            }
            set => m_UIModelID = value;
        }

        public int InitQuality
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_InitQuality;
            }
            set => m_InitQuality = value;
        }

        public int ChapterID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ChapterID;
            }
            set => m_ChapterID = value;
        }

        public int FragmentItemID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_FragmentItemID;
            }
            set => m_FragmentItemID = value;
        }

        public int ActiveNeedCount
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ActiveNeedCount;
            }
            set => m_ActiveNeedCount = value;
        }

        public int FakeObjID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_FakeObjID;
            }
            set => m_FakeObjID = value;
        }

        public string CardIconName
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_CardIconName;
            }
            set => m_CardIconName = value;
        }

        /// <summary>
        /// Backing fields. The lazily filled ones keep their defaults (0 for ints, null for
        /// strings) until Load's eager branch or Init assigns them.
        /// </summary>
        private int m_ID;
        private string m_CardName;
        private string m_CardDesc;
        private int m_UIModelID;
        private int m_InitQuality;
        private int m_ChapterID;
        private int m_FragmentItemID;
        private int m_ActiveNeedCount;
        private int m_FakeObjID;
        private string m_CardIconName;
        /// <summary>
        /// False until the full row has been parsed, either by Load in eager mode or by Init. It is
        /// the only thing that decides whether a getter parses dataRow.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// Fills the record from one tab-separated row. DataProvider.IsDelayLoad is checked on
        /// every call, so the mode in force when a particular row is loaded decides how that record
        /// gets parsed.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so the key is read without a full
                // split. For a row beginning "105\t..." the substring is "105" and m_ID becomes
                // 105. A row with no tab at all makes IndexOf return -1, and Substring then
                // throws.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // In eager mode the whole row is parsed at once and mIsInit is set, so Init never
            // runs. A number that does not parse makes Load throw.
            string[] array = dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_ID = int.Parse(array[0]);
			this.m_CardName = array[1];
			this.m_CardDesc = array[2];
			// Ints go through int.Parse, so an empty numeric column throws a FormatException
			// rather than becoming 0, and Load stops part-way with some fields already assigned.
			this.m_UIModelID = int.Parse(array[3]);
			this.m_InitQuality = int.Parse(array[4]);
			this.m_ChapterID = int.Parse(array[5]);
			this.m_FragmentItemID = int.Parse(array[6]);
			this.m_ActiveNeedCount = int.Parse(array[7]);
			this.m_FakeObjID = int.Parse(array[8]);
			this.m_CardIconName = array[9];
			this.mIsInit = true;
        }

        /// <summary>
        /// Returns the key through ID, which never runs Init, so this call stays cheap in both load
        /// modes.
        /// </summary>
        public int GetId()
		{
			return this.ID;
		}
        /// <summary>
        /// Parses the row saved by a delayed Load. Column 0 is skipped because Load already set
        /// m_ID from it; every other index matches Load's eager branch one for one. If a parse
        /// throws, mIsInit stays false and dataRow is kept, so the next lazy getter calls Init
        /// again.
        /// </summary>
        private void Init()
        {
            string[] array = this.dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_CardName = array[1];
			this.m_CardDesc = array[2];
			this.m_UIModelID = int.Parse(array[3]);
			this.m_InitQuality = int.Parse(array[4]);
			this.m_ChapterID = int.Parse(array[5]);
			this.m_FragmentItemID = int.Parse(array[6]);
			this.m_ActiveNeedCount = int.Parse(array[7]);
			this.m_FakeObjID = int.Parse(array[8]);
			this.m_CardIconName = array[9];
			this.mIsInit = true;
            // Clearing the saved text releases this record's reference to the row once its values
            // live in the fields. From here on, mIsInit keeps the getters from calling Init again.
            this.dataRow = string.Empty;
        }

        /// <summary>
        /// Holds the raw row between a delayed Load and the first lazy read. It stays empty in
        /// eager mode and after Init has run.
        /// </summary>
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Empty subclass that closes DataInstance over this record type and adds no members of its
    /// own.
    /// </summary>
    public class Tab_ChapterCardBaseProvider : DataInstance<Tab_ChapterCardBase>
    {
    }

    /// <summary>
    /// Record for a row of at least 20 columns. Columns 1 to 4 are single ints, and columns 5 to 19
    /// hold five attribute triplets that are spread across three parallel lists.
    /// </summary>
    public class Tab_ChapterCardLevelUp : IDataUnit
    {
        public int ID
        {
            get => m_ID;
            set => m_ID = value;
        }

        public int CardID
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_CardID;
            }
            set => m_CardID = value;
        }

        public int Qualitymin
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_Qualitymin;
            }
            set => m_Qualitymin = value;
        }

        public int Qualitymax
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_Qualitymax;
            }
            set => m_Qualitymax = value;
        }

        public int LevelUpNeedCount
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_LevelUpNeedCount;
            }
            set => m_LevelUpNeedCount = value;
        }

        /// <summary>
        /// The three attribute lists are parallel: index k in each comes from the same triplet of
        /// columns. After parsing, all three hold five entries and can be read together by index.
        /// </summary>
        public List<int> AttrTypeList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_AttrTypeList;
			}
			set
			{
				this.m_AttrTypeList = value;
			}
		}

		public List<int> AttrValueList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_AttrValueList;
			}
			set
			{
				this.m_AttrValueList = value;
			}
		}

		public List<int> AttrValueIncList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_AttrValueIncList;
			}
			set
			{
				this.m_AttrValueIncList = value;
			}
		}
        private int m_ID;
        private int m_CardID;
        private int m_Qualitymin;
        private int m_Qualitymax;
        private int m_LevelUpNeedCount;
        /// <summary>
        /// The lists start empty and are only appended to by Load or Init, never replaced there. A
        /// setter, by contrast, swaps in the caller's own list object.
        /// </summary>
        private List<int> m_AttrTypeList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private List<int> m_AttrValueIncList = new List<int>();
        private bool mIsInit = false;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // As in every record here, only the leading key column is parsed up front in
                // delayed mode. The rest of the row waits in dataRow.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] array = dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_ID = int.Parse(array[0]);
			this.m_CardID = int.Parse(array[1]);
			this.m_Qualitymin = int.Parse(array[2]);
			this.m_Qualitymax = int.Parse(array[3]);
			this.m_LevelUpNeedCount = int.Parse(array[4]);
			// Columns are read as triplets of type, value and increment, so entry k comes from
			// columns 5+3k, 6+3k and 7+3k. For k = 2 that is columns 11, 12 and 13, and the last
			// triplet (k = 4) ends at column 19.
			this.m_AttrTypeList.Add(int.Parse(array[5]));
			this.m_AttrValueList.Add(int.Parse(array[6]));
			this.m_AttrValueIncList.Add(int.Parse(array[7]));
			this.m_AttrTypeList.Add(int.Parse(array[8]));
			this.m_AttrValueList.Add(int.Parse(array[9]));
			this.m_AttrValueIncList.Add(int.Parse(array[10]));
			this.m_AttrTypeList.Add(int.Parse(array[11]));
			this.m_AttrValueList.Add(int.Parse(array[12]));
			this.m_AttrValueIncList.Add(int.Parse(array[13]));
			this.m_AttrTypeList.Add(int.Parse(array[14]));
			this.m_AttrValueList.Add(int.Parse(array[15]));
			this.m_AttrValueIncList.Add(int.Parse(array[16]));
			this.m_AttrTypeList.Add(int.Parse(array[17]));
			this.m_AttrValueList.Add(int.Parse(array[18]));
			this.m_AttrValueIncList.Add(int.Parse(array[19]));
			this.mIsInit = true;
        }

        public int GetId()
		{
			return this.ID;
		}
        /// <summary>
        /// Lazy counterpart of Load's eager branch for this table. It appends the same five
        /// triplets in the same order, so the three lists end up matching an eager load of the same
        /// row.
        /// </summary>
        private void Init()
        {
            string[] array = this.dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_CardID = int.Parse(array[1]);
			this.m_Qualitymin = int.Parse(array[2]);
			this.m_Qualitymax = int.Parse(array[3]);
			this.m_LevelUpNeedCount = int.Parse(array[4]);
			this.m_AttrTypeList.Add(int.Parse(array[5]));
			this.m_AttrValueList.Add(int.Parse(array[6]));
			this.m_AttrValueIncList.Add(int.Parse(array[7]));
			this.m_AttrTypeList.Add(int.Parse(array[8]));
			this.m_AttrValueList.Add(int.Parse(array[9]));
			this.m_AttrValueIncList.Add(int.Parse(array[10]));
			this.m_AttrTypeList.Add(int.Parse(array[11]));
			this.m_AttrValueList.Add(int.Parse(array[12]));
			this.m_AttrValueIncList.Add(int.Parse(array[13]));
			this.m_AttrTypeList.Add(int.Parse(array[14]));
			this.m_AttrValueList.Add(int.Parse(array[15]));
			this.m_AttrValueIncList.Add(int.Parse(array[16]));
			this.m_AttrTypeList.Add(int.Parse(array[17]));
			this.m_AttrValueList.Add(int.Parse(array[18]));
			this.m_AttrValueIncList.Add(int.Parse(array[19]));
			this.mIsInit = true;
            this.dataRow = string.Empty;
        }

        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Empty subclass that closes DataInstance over the level-up record type.
    /// </summary>
    public class Tab_ChapterCardLevelUpProvider : DataInstance<Tab_ChapterCardLevelUp>
    {
    }

    /// <summary>
    /// Record for a row of at least 29 columns. It holds two goal values, a label, four id/name
    /// pairs, five id/count/name reward triplets, a bind flag and an activity type.
    /// </summary>
    public class Tab_CharmLoveRankRewardBase : IDataUnit
    {
        public int ID
        {
            get => m_ID;
            set => m_ID = value;
        }

        /// <summary>
        /// Holds exactly two values after parsing, taken from columns 1 and 2 in that order.
        /// </summary>
        public List<int> GoalList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_GoalList;
			}
			set
			{
				this.m_GoalList = value;
			}
		}

        public string Label
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_Label;
            }
            set => m_Label = value;
        }

        /// <summary>
        /// RewardByJobList and RewardByJobNameList are parallel. Entry k of each comes from columns
        /// 4+2k and 5+2k, so k = 3 reads columns 10 and 11, and both lists hold four entries.
        /// </summary>
        public List<int> RewardByJobList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_RewardByJobList;
			}
			set
			{
				this.m_RewardByJobList = value;
			}
		}

		public List<string> RewardByJobNameList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_RewardByJobNameList;
			}
			set
			{
				this.m_RewardByJobNameList = value;
			}
		}

		/// <summary>
		/// RewardList, RewardNumList and RewardNameList are parallel, with five entries each. Entry
		/// k comes from columns 12+3k, 13+3k and 14+3k, so the last one (k = 4) reads columns 24,
		/// 25 and 26.
		/// </summary>
		public List<int> RewardList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_RewardList;
			}
			set
			{
				this.m_RewardList = value;
			}
		}

		public List<int> RewardNumList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_RewardNumList;
			}
			set
			{
				this.m_RewardNumList = value;
			}
		}

		public List<string> RewardNameList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_RewardNameList;
			}
			set
			{
				this.m_RewardNameList = value;
			}
		}

        public bool IsBind
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_IsBind;
            }
            set => m_IsBind = value;
        }

        public int ActivityType
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ActivityType;
            }
            set => m_ActivityType = value;
        }
        private int m_ID;
        /// <summary>
        /// Like the other record lists, these start empty and receive one append per parsed column.
        /// Their lengths are therefore fixed by the column layout: two, four, four, five, five and
        /// five.
        /// </summary>
        private List<int> m_GoalList = new List<int>();
        private string m_Label;
        private List<int> m_RewardByJobList = new List<int>();
        private List<string> m_RewardByJobNameList = new List<string>();
        private List<int> m_RewardList = new List<int>();
        private List<int> m_RewardNumList = new List<int>();
        private List<string> m_RewardNameList = new List<string>();
        private bool m_IsBind;
        private int m_ActivityType;
        private bool mIsInit = false;

        /// <summary>
        /// Same two-mode scheme as the other records. In eager mode, a row with fewer than 29
        /// columns throws IndexOutOfRangeException at the first missing index.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] array = dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_ID = int.Parse(array[0]);
			this.m_GoalList.Add(int.Parse(array[1]));
			this.m_GoalList.Add(int.Parse(array[2]));
			this.m_Label = array[3];
			// The id/name pairs are interleaved in the row, which is why the two lists are
			// appended to alternately instead of one block after the other.
			this.m_RewardByJobList.Add(int.Parse(array[4]));
			this.m_RewardByJobNameList.Add(array[5]);
			this.m_RewardByJobList.Add(int.Parse(array[6]));
			this.m_RewardByJobNameList.Add(array[7]);
			this.m_RewardByJobList.Add(int.Parse(array[8]));
			this.m_RewardByJobNameList.Add(array[9]);
			this.m_RewardByJobList.Add(int.Parse(array[10]));
			this.m_RewardByJobNameList.Add(array[11]);
			// Each reward triplet is read in the order id, count, name before moving on to the
			// next triplet's columns.
			this.m_RewardList.Add(int.Parse(array[12]));
			this.m_RewardNumList.Add(int.Parse(array[13]));
			this.m_RewardNameList.Add(array[14]);
			this.m_RewardList.Add(int.Parse(array[15]));
			this.m_RewardNumList.Add(int.Parse(array[16]));
			this.m_RewardNameList.Add(array[17]);
			this.m_RewardList.Add(int.Parse(array[18]));
			this.m_RewardNumList.Add(int.Parse(array[19]));
			this.m_RewardNameList.Add(array[20]);
			this.m_RewardList.Add(int.Parse(array[21]));
			this.m_RewardNumList.Add(int.Parse(array[22]));
			this.m_RewardNameList.Add(array[23]);
			this.m_RewardList.Add(int.Parse(array[24]));
			this.m_RewardNumList.Add(int.Parse(array[25]));
			this.m_RewardNameList.Add(array[26]);
			// Only text equal to TRUE after upper-casing counts as true: "true", "True" and "TRUE"
			// give true. Values such as "1", "yes" or an empty field give false instead of
			// throwing.
			this.m_IsBind = (array[27].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
			// Column 28 is the last one read, so a row needs at least 29 columns; any extra
			// columns are ignored.
			this.m_ActivityType = int.Parse(array[28]);
			this.mIsInit = true;
        }

        public int GetId()
		{
			return this.ID;
		}
        /// <summary>
        /// Reads the same columns 1 to 28 as Load's eager branch, in the same order, so the
        /// parallel lists line up exactly as they would after an eager load.
        /// </summary>
        private void Init()
        {
            string[] array = this.dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_GoalList.Add(int.Parse(array[1]));
			this.m_GoalList.Add(int.Parse(array[2]));
			this.m_Label = array[3];
			this.m_RewardByJobList.Add(int.Parse(array[4]));
			this.m_RewardByJobNameList.Add(array[5]);
			this.m_RewardByJobList.Add(int.Parse(array[6]));
			this.m_RewardByJobNameList.Add(array[7]);
			this.m_RewardByJobList.Add(int.Parse(array[8]));
			this.m_RewardByJobNameList.Add(array[9]);
			this.m_RewardByJobList.Add(int.Parse(array[10]));
			this.m_RewardByJobNameList.Add(array[11]);
			this.m_RewardList.Add(int.Parse(array[12]));
			this.m_RewardNumList.Add(int.Parse(array[13]));
			this.m_RewardNameList.Add(array[14]);
			this.m_RewardList.Add(int.Parse(array[15]));
			this.m_RewardNumList.Add(int.Parse(array[16]));
			this.m_RewardNameList.Add(array[17]);
			this.m_RewardList.Add(int.Parse(array[18]));
			this.m_RewardNumList.Add(int.Parse(array[19]));
			this.m_RewardNameList.Add(array[20]);
			this.m_RewardList.Add(int.Parse(array[21]));
			this.m_RewardNumList.Add(int.Parse(array[22]));
			this.m_RewardNameList.Add(array[23]);
			this.m_RewardList.Add(int.Parse(array[24]));
			this.m_RewardNumList.Add(int.Parse(array[25]));
			this.m_RewardNameList.Add(array[26]);
			this.m_IsBind = (array[27].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
			this.m_ActivityType = int.Parse(array[28]);
			this.mIsInit = true;
            this.dataRow = string.Empty;
        }

        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Empty subclass that closes DataInstance over the reward record type.
    /// </summary>
    public class Tab_CharmLoveRankRewardBaseProvider : DataInstance<Tab_CharmLoveRankRewardBase>
    {
    }

    /// <summary>
    /// Record for a row of at least 17 columns (indices 0 to 16). The name and font colour in
    /// columns 1 and 9 stay as text, column 11 is a float, and every other column is an int. Its
    /// key property is named Id rather than ID.
    /// </summary>
    public class Tab_ChatLimit : IDataUnit
    {
        /// <summary>
        /// Like the other keys, Id skips the lazy check because Load fills m_Id in both modes, and
        /// GetId reads it through here.
        /// </summary>
        public int Id
        {
            get => m_Id;
            set => m_Id = value;
        }

        public string Name
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_Name;
            }
            set => m_Name = value;
        }

        public int LevelLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_LevelLimit;
            }
            set => m_LevelLimit = value;
        }

        public int TimeLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_TimeLimit;
            }
            set => m_TimeLimit = value;
        }

        public int ItemLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ItemLimit;
            }
            set => m_ItemLimit = value;
        }

        public int UseItemNumber
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_UseItemNumber;
            }
            set => m_UseItemNumber = value;
        }

        public int VitalityLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_VitalityLimit;
            }
            set => m_VitalityLimit = value;
        }

        public int ReplaceItemId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ReplaceItemId;
            }
            set => m_ReplaceItemId = value;
        }

        public int ReplaceItemCount
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ReplaceItemCount;
            }
            set => m_ReplaceItemCount = value;
        }

        public string FontColor
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_FontColor;
            }
            set => m_FontColor = value;
        }

        public int HighVolLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_HighVolLimit;
            }
            set => m_HighVolLimit = value;
        }

        /// <summary>
        /// The only float in this record. It is parsed with the invariant culture, so its decimal
        /// separator does not depend on the machine's regional settings.
        /// </summary>
        public float MaxSpeechDuration
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_MaxSpeechDuration;
            }
            set => m_MaxSpeechDuration = value;
        }

        public int VIPLevel
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_VIPLevel;
            }
            set => m_VIPLevel = value;
        }

        public int VIPTimeLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_VIPTimeLimit;
            }
            set => m_VIPTimeLimit = value;
        }

        public int RechargeRMBLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_RechargeRMBLimit;
            }
            set => m_RechargeRMBLimit = value;
        }

        public int RechargeYuanBaoLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_RechargeYuanBaoLimit;
            }
            set => m_RechargeYuanBaoLimit = value;
        }

        public int TotalRMBLimit
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_TotalRMBLimit;
            }
            set => m_TotalRMBLimit = value;
        }

        private int m_Id;
        private string m_Name;
        private int m_LevelLimit;
        private int m_TimeLimit;
        private int m_ItemLimit;
        private int m_UseItemNumber;
        private int m_VitalityLimit;
        private int m_ReplaceItemId;
        private int m_ReplaceItemCount;
        private string m_FontColor;
        private int m_HighVolLimit;
        private float m_MaxSpeechDuration;
        private int m_VIPLevel;
        private int m_VIPTimeLimit;
        private int m_RechargeRMBLimit;
        private int m_RechargeYuanBaoLimit;
        private int m_TotalRMBLimit;
        private bool mIsInit = false;

        /// <summary>
        /// Same delayed/eager split as the other records. In eager mode, the last index read is 16.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] array = dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_Id = int.Parse(array[0]);
			this.m_Name = array[1];
			this.m_LevelLimit = int.Parse(array[2]);
			this.m_TimeLimit = int.Parse(array[3]);
			this.m_ItemLimit = int.Parse(array[4]);
			this.m_UseItemNumber = int.Parse(array[5]);
			this.m_VitalityLimit = int.Parse(array[6]);
			this.m_ReplaceItemId = int.Parse(array[7]);
			this.m_ReplaceItemCount = int.Parse(array[8]);
			this.m_FontColor = array[9];
			this.m_HighVolLimit = int.Parse(array[10]);
			// Invariant culture is passed for the float only; the surrounding int.Parse calls use
			// the current culture.
			this.m_MaxSpeechDuration = float.Parse(array[11], CultureInfo.InvariantCulture);
			this.m_VIPLevel = int.Parse(array[12]);
			this.m_VIPTimeLimit = int.Parse(array[13]);
			this.m_RechargeRMBLimit = int.Parse(array[14]);
			this.m_RechargeYuanBaoLimit = int.Parse(array[15]);
			this.m_TotalRMBLimit = int.Parse(array[16]);
			this.mIsInit = true;
        }

        /// <summary>
        /// Returns the key through Id, so it never triggers Init.
        /// </summary>
        public int GetId()
		{
			return this.Id;
		}
        /// <summary>
        /// Mirrors Load's eager branch from column 1 onward. Column 0 was already consumed for m_Id
        /// when the row was stored.
        /// </summary>
        private void Init()
        {
            string[] array = this.dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_Name = array[1];
			this.m_LevelLimit = int.Parse(array[2]);
			this.m_TimeLimit = int.Parse(array[3]);
			this.m_ItemLimit = int.Parse(array[4]);
			this.m_UseItemNumber = int.Parse(array[5]);
			this.m_VitalityLimit = int.Parse(array[6]);
			this.m_ReplaceItemId = int.Parse(array[7]);
			this.m_ReplaceItemCount = int.Parse(array[8]);
			this.m_FontColor = array[9];
			this.m_HighVolLimit = int.Parse(array[10]);
			this.m_MaxSpeechDuration = float.Parse(array[11], CultureInfo.InvariantCulture);
			this.m_VIPLevel = int.Parse(array[12]);
			this.m_VIPTimeLimit = int.Parse(array[13]);
			this.m_RechargeRMBLimit = int.Parse(array[14]);
			this.m_RechargeYuanBaoLimit = int.Parse(array[15]);
			this.m_TotalRMBLimit = int.Parse(array[16]);
			this.mIsInit = true;
            this.dataRow = string.Empty;
        }

        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Empty subclass that closes DataInstance over the chat-limit record type.
    /// </summary>
    public class Tab_ChatLimitProvider : DataInstance<Tab_ChatLimit>
    {
    }

    /// <summary>
    /// Record for a row of at least 46 columns. It holds scalar ints, two float coordinates and
    /// four fixed-size int lists: five next ids, five group point ids, five group point numbers and
    /// twenty-one group point positions.
    /// </summary>
    public class Tab_ChiJiBase : IDataUnit
    {
        public int Id
        {
            get => m_Id;
            set => m_Id = value;
        }

        public int QuanTime
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_QuanTime;
            }
            set => m_QuanTime = value;
        }

        public int PeopleNum
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_PeopleNum;
            }
            set => m_PeopleNum = value;
        }

        /// <summary>
        /// Five entries from columns 3 to 7, kept in column order.
        /// </summary>
        public List<int> NextQuanIdList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_NextQuanIdList;
			}
			set
			{
				this.m_NextQuanIdList = value;
			}
		}

        public int GroupPointId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_GroupPointId;
            }
            set => m_GroupPointId = value;
        }

        public int Radii
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_Radii;
            }
            set => m_Radii = value;
        }

        /// <summary>
        /// PosX and PosY come from columns 10 and 11 and are the only values in this record parsed
        /// with the invariant culture.
        /// </summary>
        public float PosX
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_PosX;
            }
            set => m_PosX = value;
        }

        public float PosY
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_PosY;
            }
            set => m_PosY = value;
        }

        public int BuffId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_BuffId;
            }
            set => m_BuffId = value;
        }

        /// <summary>
        /// GroupPointIdList and GroupPointNumList each get five entries, from contiguous columns 13
        /// to 17 and 18 to 22. Entry k of the two lists therefore comes from columns 13+k and 18+k,
        /// so k = 4 reads columns 17 and 22.
        /// </summary>
        public List<int> GroupPointIdList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_GroupPointIdList;
			}
			set
			{
				this.m_GroupPointIdList = value;
			}
		}

		public List<int> GroupPointNumList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_GroupPointNumList;
			}
			set
			{
				this.m_GroupPointNumList = value;
			}
		}

		/// <summary>
		/// Twenty-one entries from columns 23 to 43, in column order. The code applies no grouping
		/// to them, so any pairing with the five group points is left to callers.
		/// </summary>
		public List<int> GroupPointPosList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
					this.mIsInit = true;
				}
				return this.m_GroupPointPosList;
			}
			set
			{
				this.m_GroupPointPosList = value;
			}
		}

        public int ChuanSongDianId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ChuanSongDianId;
            }
            set => m_ChuanSongDianId = value;
        }

        public int ChuanSongDianPos
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                    this.mIsInit = true;
                }
                return this.m_ChuanSongDianPos;
            }
            set => m_ChuanSongDianPos = value;
        }

        /// <summary>
        /// Lists start empty and are only appended to during parsing. A second eager Load on the
        /// same instance would therefore add to the lists rather than replace their contents.
        /// </summary>
        private int m_Id;
        private int m_QuanTime;
        private int m_PeopleNum;
        private List<int> m_NextQuanIdList = new List<int>();
        private int m_GroupPointId;
        private int m_Radii;
        private float m_PosX;
        private float m_PosY;
        private int m_BuffId;
        private List<int> m_GroupPointIdList = new List<int>();
        private List<int> m_GroupPointNumList = new List<int>();
        private List<int> m_GroupPointPosList = new List<int>();
        private int m_ChuanSongDianId;
        private int m_ChuanSongDianPos;
        private bool mIsInit = false;

        /// <summary>
        /// Same two-mode scheme as the other records. The wide row makes the delayed path
        /// worthwhile here, since the key is read without splitting 46 columns.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] array = dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_Id = int.Parse(array[0]);
			this.m_QuanTime = int.Parse(array[1]);
			this.m_PeopleNum = int.Parse(array[2]);
			// Contiguous blocks of columns go into one list each, so list index k maps to column
			// 3+k here.
			this.m_NextQuanIdList.Add(int.Parse(array[3]));
			this.m_NextQuanIdList.Add(int.Parse(array[4]));
			this.m_NextQuanIdList.Add(int.Parse(array[5]));
			this.m_NextQuanIdList.Add(int.Parse(array[6]));
			this.m_NextQuanIdList.Add(int.Parse(array[7]));
			this.m_GroupPointId = int.Parse(array[8]);
			this.m_Radii = int.Parse(array[9]);
			// The positions are floats, while the radius in column 9 is an int.
			this.m_PosX = float.Parse(array[10], CultureInfo.InvariantCulture);
			this.m_PosY = float.Parse(array[11], CultureInfo.InvariantCulture);
			this.m_BuffId = int.Parse(array[12]);
			this.m_GroupPointIdList.Add(int.Parse(array[13]));
			this.m_GroupPointIdList.Add(int.Parse(array[14]));
			this.m_GroupPointIdList.Add(int.Parse(array[15]));
			this.m_GroupPointIdList.Add(int.Parse(array[16]));
			this.m_GroupPointIdList.Add(int.Parse(array[17]));
			this.m_GroupPointNumList.Add(int.Parse(array[18]));
			this.m_GroupPointNumList.Add(int.Parse(array[19]));
			this.m_GroupPointNumList.Add(int.Parse(array[20]));
			this.m_GroupPointNumList.Add(int.Parse(array[21]));
			this.m_GroupPointNumList.Add(int.Parse(array[22]));
			// Entry k of GroupPointPosList is column 23+k; for k = 20 that is column 43, the last
			// column feeding a list.
			this.m_GroupPointPosList.Add(int.Parse(array[23]));
			this.m_GroupPointPosList.Add(int.Parse(array[24]));
			this.m_GroupPointPosList.Add(int.Parse(array[25]));
			this.m_GroupPointPosList.Add(int.Parse(array[26]));
			this.m_GroupPointPosList.Add(int.Parse(array[27]));
			this.m_GroupPointPosList.Add(int.Parse(array[28]));
			this.m_GroupPointPosList.Add(int.Parse(array[29]));
			this.m_GroupPointPosList.Add(int.Parse(array[30]));
			this.m_GroupPointPosList.Add(int.Parse(array[31]));
			this.m_GroupPointPosList.Add(int.Parse(array[32]));
			this.m_GroupPointPosList.Add(int.Parse(array[33]));
			this.m_GroupPointPosList.Add(int.Parse(array[34]));
			this.m_GroupPointPosList.Add(int.Parse(array[35]));
			this.m_GroupPointPosList.Add(int.Parse(array[36]));
			this.m_GroupPointPosList.Add(int.Parse(array[37]));
			this.m_GroupPointPosList.Add(int.Parse(array[38]));
			this.m_GroupPointPosList.Add(int.Parse(array[39]));
			this.m_GroupPointPosList.Add(int.Parse(array[40]));
			this.m_GroupPointPosList.Add(int.Parse(array[41]));
			this.m_GroupPointPosList.Add(int.Parse(array[42]));
			this.m_GroupPointPosList.Add(int.Parse(array[43]));
			// Columns 44 and 45 are the last ones read, so a row needs at least 46 fields or this
			// line throws.
			this.m_ChuanSongDianId = int.Parse(array[44]);
			this.m_ChuanSongDianPos = int.Parse(array[45]);
			this.mIsInit = true;
        }

        public int GetId()
		{
			return this.Id;
		}
        /// <summary>
        /// Mirrors Load's eager branch from column 1 onward. The four lists receive their 5, 5, 5
        /// and 21 entries in the same order as an eager load.
        /// </summary>
        private void Init()
        {
            string[] array = this.dataRow.Split(new char[]
            {
                '\t'
            });
			this.m_QuanTime = int.Parse(array[1]);
			this.m_PeopleNum = int.Parse(array[2]);
			this.m_NextQuanIdList.Add(int.Parse(array[3]));
			this.m_NextQuanIdList.Add(int.Parse(array[4]));
			this.m_NextQuanIdList.Add(int.Parse(array[5]));
			this.m_NextQuanIdList.Add(int.Parse(array[6]));
			this.m_NextQuanIdList.Add(int.Parse(array[7]));
			this.m_GroupPointId = int.Parse(array[8]);
			this.m_Radii = int.Parse(array[9]);
			this.m_PosX = float.Parse(array[10], CultureInfo.InvariantCulture);
			this.m_PosY = float.Parse(array[11], CultureInfo.InvariantCulture);
			this.m_BuffId = int.Parse(array[12]);
			this.m_GroupPointIdList.Add(int.Parse(array[13]));
			this.m_GroupPointIdList.Add(int.Parse(array[14]));
			this.m_GroupPointIdList.Add(int.Parse(array[15]));
			this.m_GroupPointIdList.Add(int.Parse(array[16]));
			this.m_GroupPointIdList.Add(int.Parse(array[17]));
			this.m_GroupPointNumList.Add(int.Parse(array[18]));
			this.m_GroupPointNumList.Add(int.Parse(array[19]));
			this.m_GroupPointNumList.Add(int.Parse(array[20]));
			this.m_GroupPointNumList.Add(int.Parse(array[21]));
			this.m_GroupPointNumList.Add(int.Parse(array[22]));
			this.m_GroupPointPosList.Add(int.Parse(array[23]));
			this.m_GroupPointPosList.Add(int.Parse(array[24]));
			this.m_GroupPointPosList.Add(int.Parse(array[25]));
			this.m_GroupPointPosList.Add(int.Parse(array[26]));
			this.m_GroupPointPosList.Add(int.Parse(array[27]));
			this.m_GroupPointPosList.Add(int.Parse(array[28]));
			this.m_GroupPointPosList.Add(int.Parse(array[29]));
			this.m_GroupPointPosList.Add(int.Parse(array[30]));
			this.m_GroupPointPosList.Add(int.Parse(array[31]));
			this.m_GroupPointPosList.Add(int.Parse(array[32]));
			this.m_GroupPointPosList.Add(int.Parse(array[33]));
			this.m_GroupPointPosList.Add(int.Parse(array[34]));
			this.m_GroupPointPosList.Add(int.Parse(array[35]));
			this.m_GroupPointPosList.Add(int.Parse(array[36]));
			this.m_GroupPointPosList.Add(int.Parse(array[37]));
			this.m_GroupPointPosList.Add(int.Parse(array[38]));
			this.m_GroupPointPosList.Add(int.Parse(array[39]));
			this.m_GroupPointPosList.Add(int.Parse(array[40]));
			this.m_GroupPointPosList.Add(int.Parse(array[41]));
			this.m_GroupPointPosList.Add(int.Parse(array[42]));
			this.m_GroupPointPosList.Add(int.Parse(array[43]));
			this.m_ChuanSongDianId = int.Parse(array[44]);
			this.m_ChuanSongDianPos = int.Parse(array[45]);
			this.mIsInit = true;
            // Releases the saved row once all 45 non-key columns have been parsed into fields.
            this.dataRow = string.Empty;
        }

        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Empty subclass that closes DataInstance over this record type.
    /// </summary>
    public class Tab_ChiJiBaseProvider : DataInstance<Tab_ChiJiBase>
    {
    }
}
