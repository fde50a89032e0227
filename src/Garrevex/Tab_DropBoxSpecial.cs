/*
 * Holds one row of a tab-separated drop table as typed int fields and int lists, parsed either all
 * at once or on first use. Load receives the row text. In delayed mode it keeps the text and
 * parses only the leading ID; otherwise it splits the row and fills every field immediately. Every
 * property except ID calls Init on its first read while mIsInit is false. Init repeats the same
 * column-to-field mapping from the kept text, marks the row initialised and drops the text. The
 * eager branch of Load and Init must name the same columns in the same order.
 */
using System;
using System.Collections.Generic;

//------------------------------------------------------------------------
//
// hotfix项目定义类，通过快捷键Ctrl+Alt+Q生成，因为表格数据是动态可调整的，为了方便使用以及加快开发速度，同时也不会太经常更新，所以定义是生成后固定的，
// 如果修改，需要同时修改配置表中对应的列，否则可能导致数据使用异常。如果遇到导出程序会自动更新留空的ID，请自行重新核对配置表。
//
//------------------------------------------------------------------------


namespace Garrevex
{
	/// <summary>
	/// A valid row has at least 68 tab-separated columns, indices 0 to 67, each an integer that
	/// int.Parse accepts. Extra columns are ignored, and a shorter row makes the column indexing
	/// throw IndexOutOfRangeException.
	/// </summary>
	public class Tab_DropBoxSpecial : IDataUnit
	{   
		
		/// <summary>
		/// Both branches of Load fill this field, so reading ID never triggers Init.
		/// </summary>
		private int m_ID;
        /// <summary> ID </summary>
		public int ID
		{
			get => m_ID;
			set => m_ID = value;
		}
		
		private int m_CommonDropBoxId;
        /// <summary> 奖励池ID </summary>
		public int CommonDropBoxId
		{
			// In delayed mode the first read parses the whole kept row, so this getter can throw
			// on a malformed column; later reads only return the field.
			get
			{
				if (!mIsInit) Init();
				return m_CommonDropBoxId;
			}
			// The setter does not mark the row as initialised. In delayed mode, a value assigned
			// before the first lazy read is overwritten when Init parses the kept row.
			set => m_CommonDropBoxId = value;
		}
		
		/// <summary>
		/// Columns 2 to 9 feed the eight int fields from here through m_WuZhuanDrop, in declaration
		/// order.
		/// </summary>
		private int m_ZhuanZhiDropBox;
        /// <summary> 转职奖励掉落 </summary>
		public int ZhuanZhiDropBox
		{
			get
			{
				if (!mIsInit) Init();
				return m_ZhuanZhiDropBox;
			}
			set => m_ZhuanZhiDropBox = value;
		}
		
		private int m_ZhuanZhiLvl;
        /// <summary> 解锁转职等级 </summary>
		public int ZhuanZhiLvl
		{
			get
			{
				if (!mIsInit) Init();
				return m_ZhuanZhiLvl;
			}
			set => m_ZhuanZhiLvl = value;
		}
		
		private int m_CollectDropId;
        /// <summary> 采集宝箱 </summary>
		public int CollectDropId
		{
			get
			{
				if (!mIsInit) Init();
				return m_CollectDropId;
			}
			set => m_CollectDropId = value;
		}
		
		private int m_FestivalDrop;
        /// <summary> 节日掉落Id </summary>
		public int FestivalDrop
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDrop;
			}
			set => m_FestivalDrop = value;
		}
        
		private int m_FestivalDropTwo;
        /// <summary> 节日掉落Id </summary>
		public int FestivalDropTwo
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropTwo;
			}
			set => m_FestivalDropTwo = value;
		}
        
		private int m_FestivalDropThree;
        /// <summary> 节日掉落Id </summary>
		public int FestivalDropThree
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropThree;
			}
			set => m_FestivalDropThree = value;
		}

		
		private int m_FestivalDropFour;
        /// <summary> 节日掉落Id </summary>
		public int FestivalDropFour
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropFour;
			}
			set => m_FestivalDropFour = value;
		}
		
		private int m_WuZhuanDrop;
        /// <summary> 五转副本宝箱ID </summary>
		public int WuZhuanDrop
		{
			get
			{
				if (!mIsInit) Init();
				return m_WuZhuanDrop;
			}
			set => m_WuZhuanDrop = value;
		}
		
		/// <summary>
		/// Starts as an empty list so that Load and Init can append to it. After parsing it holds
		/// 16 values from columns 10 to 25, with index i taken from column 10 + i.
		/// </summary>
		private List<int> m_FestivalDropBossList = new List<int>();
        /// <summary> 节日掉落Boss奖励，和FestivalSpecialRewardTimes整数万对齐 </summary>
		public List<int> FestivalDropBossList
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropBossList;
			}
			// Assigning a list before the first lazy read in delayed mode does not stop Init,
			// which then appends the parsed values to the assigned list.
			set => m_FestivalDropBossList = value;
		}
		
		/// <summary>
		/// Holds 7 values from columns 26 to 32, in column order.
		/// </summary>
		private List<int> m_FestivalDropBossTwoList = new List<int>();
        /// <summary> 子弹时间节日掉落Two </summary>
		public List<int> FestivalDropBossTwoList
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropBossTwoList;
			}
			set => m_FestivalDropBossTwoList = value;
		}
		
		/// <summary>
		/// Holds 7 values from columns 33 to 39, in column order.
		/// </summary>
		private List<int> m_FestivalDropBossThreeList = new List<int>();
        /// <summary> 子弹时间节日掉落Three </summary>
		public List<int> FestivalDropBossThreeList
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropBossThreeList;
			}
			set => m_FestivalDropBossThreeList = value;
		}

		/// <summary>
		/// Holds 16 values from columns 40 to 55, the same length as FestivalDropBossList.
		/// </summary>
		private List<int> m_FestivalDropBossFourList = new List<int>();
        /// <summary> 节日掉落Boss奖励，和FestivalSpecialRewardTimes整数万对齐 </summary>
		public List<int> FestivalDropBossFourList
		{
			get
			{
				if (!mIsInit) Init();
				return m_FestivalDropBossFourList;
			}
			set => m_FestivalDropBossFourList = value;
		}
		
		/// <summary>
		/// Parsed from column 56, which sits between the festival lists and the two WanGu lists.
		/// </summary>
		private int m_BossCollectDropId;
        /// <summary> Boss收集物的掉落Id </summary>
		public int BossCollectDropId
		{
			get
			{
				if (!mIsInit) Init();
				return m_BossCollectDropId;
			}
			set => m_BossCollectDropId = value;
		}
		
		/// <summary>
		/// The parsed data splits these entries into two lists: columns 57 and 58 land here, and
		/// columns 59 and 60 go to WanGuBossDropIdList, so each list holds 2 values.
		/// </summary>
		private List<int> m_WanGuMonsterDropIdList = new List<int>();
        /// <summary> 万古雷域怪的掉落表ID前两个是怪 后两个是Boss 万古雷域 </summary>
		public List<int> WanGuMonsterDropIdList
		{
			get
			{
				if (!mIsInit) Init();
				return m_WanGuMonsterDropIdList;
			}
			set => m_WanGuMonsterDropIdList = value;
		}
		
		private List<int> m_WanGuBossDropIdList = new List<int>();
        /// <summary> 万古雷域 </summary>
		public List<int> WanGuBossDropIdList
		{
			get
			{
				if (!mIsInit) Init();
				return m_WanGuBossDropIdList;
			}
			set => m_WanGuBossDropIdList = value;
		}
		
		/// <summary>
		/// Columns 61 to 67 feed the seven int fields from here through m_EightDropBoxBoss, in
		/// declaration order.
		/// </summary>
		private int m_SixZhuanZhiDropBox;
        /// <summary> 六转奖励掉落 </summary>
		public int SixZhuanZhiDropBox
		{
			get
			{
				if (!mIsInit) Init();
				return m_SixZhuanZhiDropBox;
			}
			set => m_SixZhuanZhiDropBox = value;
		}

		private int m_SixZhuanZhiLvl;
        /// <summary> 解锁六转等级 </summary>
		public int SixZhuanZhiLvl
		{
			get
			{
				if (!mIsInit) Init();
				return m_SixZhuanZhiLvl;
			}
			set => m_SixZhuanZhiLvl = value;
		}
        
		private int m_SevenZhuanZhiLevel;
        /// <summary> 七转解锁等级 </summary>
		public int SevenZhuanZhiLevel
		{
			get
			{
				if (!mIsInit) Init();
				return m_SevenZhuanZhiLevel;
			}
			set => m_SevenZhuanZhiLevel = value;
		}
        
		private int m_SevenZhuanZhiDropBox;
        /// <summary> 奖励掉落 </summary>
		public int SevenZhuanZhiDropBox
		{
			get
			{
				if (!mIsInit) Init();
				return m_SevenZhuanZhiDropBox;
			}
			set => m_SevenZhuanZhiDropBox = value;
		}
        
		private int m_EightZhuanZhiLevel;
        /// <summary> 八转解锁等级 </summary>
		public int EightZhuanZhiLevel
		{
			get
			{
				if (!mIsInit) Init();
				return m_EightZhuanZhiLevel;
			}
			set => m_EightZhuanZhiLevel = value;
		}
        
		private int m_EightZhuanZhiDropBox;
        /// <summary> 八转奖励掉落 </summary>
		public int EightZhuanZhiDropBox
		{
			get
			{
				if (!mIsInit) Init();
				return m_EightZhuanZhiDropBox;
			}
			set => m_EightZhuanZhiDropBox = value;
		}
        
		private int m_EightDropBoxBoss;
        /// <summary> 九转BOSS 掉落 </summary>
		public int EightDropBoxBoss
		{
			get
			{
				if (!mIsInit) Init();
				return m_EightDropBoxBoss;
			}
			set => m_EightDropBoxBoss = value;
		}
        
		/// <summary>
		/// Stays false until one full parse has finished. It is the only guard that keeps Init from
		/// running again and appending a second set of values to the lists.
		/// </summary>
		private bool mIsInit;

		/// <summary>
		/// Holds the raw row text between a delayed Load and the first lazy read, and is empty
		/// otherwise. If a lazy property is read on an instance whose Load never ran, Init splits
		/// the empty text into one column, and indexing column 1 throws.
		/// </summary>
		private string dataRow  = string.Empty;

		/// <summary>
		/// The global DataProvider.IsDelayLoad flag is checked at the time of this call, so it
		/// decides the parsing mode for this instance regardless of later changes to the flag.
		/// </summary>
		public  void Load(string dataRow)
		{
			//延迟加载
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab. For a row starting "7\t3\t", IndexOf
				// returns 1 and Substring(0, 1) gives "7". A row with no tab makes IndexOf return
				// -1 and Substring throw, so even a delayed row needs at least two columns.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				// Returns with mIsInit still false, so the first read of any other property runs
				// Init.
				return;
			}

			// Eager path: every column is parsed now, and this mapping must match Init column for
			// column.
			string[] columns = dataRow.Split('\t');
			m_ID = int.Parse(columns[0]);
			m_CommonDropBoxId = int.Parse(columns[1]);
			m_ZhuanZhiDropBox = int.Parse(columns[2]);
			m_ZhuanZhiLvl = int.Parse(columns[3]);
			m_CollectDropId = int.Parse(columns[4]);
			m_FestivalDrop = int.Parse(columns[5]);
			m_FestivalDropTwo = int.Parse(columns[6]);
			m_FestivalDropThree = int.Parse(columns[7]);
			m_FestivalDropFour = int.Parse(columns[8]);
			m_WuZhuanDrop = int.Parse(columns[9]);
			// Sixteen appends in column order build FestivalDropBossList, so list order follows
			// column order.
			m_FestivalDropBossList.Add( int.Parse(columns[10]));
			m_FestivalDropBossList.Add( int.Parse(columns[11]));
			m_FestivalDropBossList.Add( int.Parse(columns[12]));
			m_FestivalDropBossList.Add( int.Parse(columns[13]));
			m_FestivalDropBossList.Add( int.Parse(columns[14]));
			m_FestivalDropBossList.Add( int.Parse(columns[15]));
			m_FestivalDropBossList.Add( int.Parse(columns[16]));
			m_FestivalDropBossList.Add( int.Parse(columns[17]));
			m_FestivalDropBossList.Add( int.Parse(columns[18]));
			m_FestivalDropBossList.Add( int.Parse(columns[19]));
			m_FestivalDropBossList.Add( int.Parse(columns[20]));
			m_FestivalDropBossList.Add( int.Parse(columns[21]));
			m_FestivalDropBossList.Add( int.Parse(columns[22]));
			m_FestivalDropBossList.Add( int.Parse(columns[23]));
			m_FestivalDropBossList.Add( int.Parse(columns[24]));
			m_FestivalDropBossList.Add( int.Parse(columns[25]));
			// The lists that follow continue at the next column with no gap: seven entries for
			// Two, seven for Three, then sixteen for Four.
			m_FestivalDropBossTwoList.Add( int.Parse(columns[26]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[27]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[28]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[29]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[30]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[31]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[32]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[33]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[34]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[35]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[36]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[37]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[38]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[39]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[40]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[41]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[42]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[43]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[44]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[45]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[46]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[47]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[48]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[49]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[50]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[51]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[52]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[53]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[54]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[55]));
			m_BossCollectDropId = int.Parse(columns[56]);
			m_WanGuMonsterDropIdList.Add( int.Parse(columns[57]));
			m_WanGuMonsterDropIdList.Add( int.Parse(columns[58]));
			m_WanGuBossDropIdList.Add( int.Parse(columns[59]));
			m_WanGuBossDropIdList.Add( int.Parse(columns[60]));
			m_SixZhuanZhiDropBox = int.Parse(columns[61]);
			m_SixZhuanZhiLvl = int.Parse(columns[62]);
			m_SevenZhuanZhiLevel = int.Parse(columns[63]);
			m_SevenZhuanZhiDropBox = int.Parse(columns[64]);
			m_EightZhuanZhiLevel = int.Parse(columns[65]);
			m_EightZhuanZhiDropBox = int.Parse(columns[66]);
			m_EightDropBoxBoss = int.Parse(columns[67]);
			// Set last, so if any int.Parse above throws, the row stays uninitialised. Fields
			// parsed before the failure keep their values, and the lists keep the entries already
			// added.
			mIsInit = true;
		}

		/// <summary>
		/// Returns ID, which both Load branches fill, so this never triggers the lazy parse.
		/// </summary>
		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Called only from the lazy getters while mIsInit is false. It skips column 0 because Load
		/// already parsed the ID.
		/// </summary>
		private void Init()
		{
			// Splits the kept text again. This is the single full parse that a delayed row pays
			// for, on its first lazy read.
			string[] columns = dataRow.Split('\t');
			m_CommonDropBoxId = int.Parse(columns[1]);
			m_ZhuanZhiDropBox = int.Parse(columns[2]);
			m_ZhuanZhiLvl = int.Parse(columns[3]);
			m_CollectDropId = int.Parse(columns[4]);
			m_FestivalDrop = int.Parse(columns[5]);
			m_FestivalDropTwo = int.Parse(columns[6]);
			m_FestivalDropThree = int.Parse(columns[7]);
			m_FestivalDropFour = int.Parse(columns[8]);
			m_WuZhuanDrop = int.Parse(columns[9]);
			m_FestivalDropBossList.Add( int.Parse(columns[10]));
			m_FestivalDropBossList.Add( int.Parse(columns[11]));
			m_FestivalDropBossList.Add( int.Parse(columns[12]));
			m_FestivalDropBossList.Add( int.Parse(columns[13]));
			m_FestivalDropBossList.Add( int.Parse(columns[14]));
			m_FestivalDropBossList.Add( int.Parse(columns[15]));
			m_FestivalDropBossList.Add( int.Parse(columns[16]));
			m_FestivalDropBossList.Add( int.Parse(columns[17]));
			m_FestivalDropBossList.Add( int.Parse(columns[18]));
			m_FestivalDropBossList.Add( int.Parse(columns[19]));
			m_FestivalDropBossList.Add( int.Parse(columns[20]));
			m_FestivalDropBossList.Add( int.Parse(columns[21]));
			m_FestivalDropBossList.Add( int.Parse(columns[22]));
			m_FestivalDropBossList.Add( int.Parse(columns[23]));
			m_FestivalDropBossList.Add( int.Parse(columns[24]));
			m_FestivalDropBossList.Add( int.Parse(columns[25]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[26]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[27]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[28]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[29]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[30]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[31]));
			m_FestivalDropBossTwoList.Add( int.Parse(columns[32]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[33]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[34]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[35]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[36]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[37]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[38]));
			m_FestivalDropBossThreeList.Add( int.Parse(columns[39]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[40]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[41]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[42]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[43]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[44]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[45]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[46]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[47]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[48]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[49]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[50]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[51]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[52]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[53]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[54]));
			m_FestivalDropBossFourList.Add( int.Parse(columns[55]));
			m_BossCollectDropId = int.Parse(columns[56]);
			m_WanGuMonsterDropIdList.Add( int.Parse(columns[57]));
			m_WanGuMonsterDropIdList.Add( int.Parse(columns[58]));
			m_WanGuBossDropIdList.Add( int.Parse(columns[59]));
			m_WanGuBossDropIdList.Add( int.Parse(columns[60]));
			m_SixZhuanZhiDropBox = int.Parse(columns[61]);
			m_SixZhuanZhiLvl = int.Parse(columns[62]);
			m_SevenZhuanZhiLevel = int.Parse(columns[63]);
			m_SevenZhuanZhiDropBox = int.Parse(columns[64]);
			m_EightZhuanZhiLevel = int.Parse(columns[65]);
			m_EightZhuanZhiDropBox = int.Parse(columns[66]);
			m_EightDropBoxBoss = int.Parse(columns[67]);
			// The flag is set before the text is cleared, so later reads return the fields without
			// touching dataRow. If a parse above throws, neither line runs, and the flag stays
			// false with the text kept.
			mIsInit = true;
			// Drops this instance's reference to the row text, which is no longer needed once the
			// fields are filled.
			dataRow = string.Empty;
		}
	}
}
