/*
 * Holds one tab-separated table row and exposes its 28 columns as typed properties, parsed either
 * all at once or on first use. Load reads the row. When DataProvider.IsDelayLoad is set, it keeps
 * the raw text and parses only the leading ID. Otherwise it splits and parses every column and
 * sets mIsInit. Every property except ID checks mIsInit and calls Init, which parses the kept row,
 * sets the flag and empties the kept text, so later reads go straight to the fields. Load must run
 * before any property other than ID is read.
 */
using System; 
using System.Collections.Generic;

namespace Garrevex
{
	//Tab_StarCraftSet
	public class Tab_StarCraftSet : IDataUnit
	{
		/// <summary>
		/// Both Load paths set this field, so it is the one column available without a full parse;
		/// the ID getter has no mIsInit check, so reading it never triggers Init.
		/// </summary>
		private int m_ID;
		/// <summary>
		///1
		/// </summary>
		public int ID
		{
		get { return m_ID; }
		set { m_ID = value; }
		}

		/// <summary>
		/// Column index 1. Like the other lazily read fields, it holds its default 0 until Load or
		/// Init fills it.
		/// </summary>
		private int m_LeftLimit;
		/// <summary>
		///左边是这个跟随障碍物的位置
		/// </summary>
		public int LeftLimit
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_LeftLimit;
		}
		set { m_LeftLimit = value; }
		}

		private int m_RightLimit;
		/// <summary>
		///右边是这个跟随障碍物的位置
		/// </summary>
		public int RightLimit
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_RightLimit;
		}
		set { m_RightLimit = value; }
		}

		private int m_UpLimit;
		/// <summary>
		///上边是这个跟随障碍物的位置
		/// </summary>
		public int UpLimit
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_UpLimit;
		}
		set { m_UpLimit = value; }
		}

		private int m_DownLimit;
		/// <summary>
		///下边是这个跟随障碍物的位置
		/// </summary>
		public int DownLimit
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_DownLimit;
		}
		set { m_DownLimit = value; }
		}

		/// <summary>
		/// Star0Num through Star4Num read indices 5 to 9 in order, one column per field.
		/// </summary>
		private int m_Star0Num;
		/// <summary>
		///星星数量0的下限
		/// </summary>
		public int Star0Num
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Star0Num;
		}
		set { m_Star0Num = value; }
		}

		private int m_Star1Num;
		/// <summary>
		///星星数量1的下限
		/// </summary>
		public int Star1Num
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Star1Num;
		}
		set { m_Star1Num = value; }
		}

		private int m_Star2Num;
		/// <summary>
		///星星数量2的下限
		/// </summary>
		public int Star2Num
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Star2Num;
		}
		set { m_Star2Num = value; }
		}

		private int m_Star3Num;
		/// <summary>
		///星星数量3的下限
		/// </summary>
		public int Star3Num
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Star3Num;
		}
		set { m_Star3Num = value; }
		}

		private int m_Star4Num;
		/// <summary>
		///星星数量4的下限
		/// </summary>
		public int Star4Num
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Star4Num;
		}
		set { m_Star4Num = value; }
		}

		/// <summary>
		/// Index 10, stored exactly as split; an empty cell gives an empty string, not null.
		/// </summary>
		private string m_Texture;
		/// <summary>
		///背景贴图名
		/// </summary>
		public string Texture
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Texture;
		}
		set { m_Texture = value; }
		}

		private string m_MarkSpriteName;
		/// <summary>
		///遮盖用的样式名
		/// </summary>
		public string MarkSpriteName
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_MarkSpriteName;
		}
		set { m_MarkSpriteName = value; }
		}

		/// <summary>
		/// Index 12, parsed on its own; it does not control how many entries MarkSpritePosList
		/// receives.
		/// </summary>
		private int m_MarkSpriteCount;
		/// <summary>
		///遮盖用的样式个数
		/// </summary>
		public int MarkSpriteCount
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_MarkSpriteCount;
		}
		set { m_MarkSpriteCount = value; }
		}

		/// <summary>
		/// Load or Init append 15 raw strings from indices 13 through 27, whatever MarkSpriteCount
		/// holds. For example, a MarkSpriteCount of 4 still yields a 15-entry list.
		/// </summary>
		private List<string> m_MarkSpritePosList = new List<string>();
		/// <summary>
		///遮盖用的样式坐标
		/// </summary>
		public List<string> MarkSpritePosList
		{
		get 
		{ 
			// The getter hands back the field's own list, so a caller that adds or removes entries
			// changes this row's data.
			if (!mIsInit) { Init(); }
			return m_MarkSpritePosList;
		}
		set { m_MarkSpritePosList = value; }
		}
		

		/// <summary>
		/// Raw row text, kept only in delay-load mode until Init consumes it; in eager mode it
		/// stays empty.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// In eager mode the row needs at least 28 columns. A shorter row throws
		/// IndexOutOfRangeException, and a non-numeric cell in an int column throws FormatException
		/// from int.Parse.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab, so "305\t..." gives 305. A row with no
				// tab makes IndexOf return -1, and Substring then throws.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}


			string[] dataArray = dataRow.Split('\t');
			m_ID = int.Parse(dataArray[0]);
			m_LeftLimit = int.Parse(dataArray[1]);
			m_RightLimit = int.Parse(dataArray[2]);
			m_UpLimit = int.Parse(dataArray[3]);
			m_DownLimit = int.Parse(dataArray[4]);
			m_Star0Num = int.Parse(dataArray[5]);
			m_Star1Num = int.Parse(dataArray[6]);
			m_Star2Num = int.Parse(dataArray[7]);
			m_Star3Num = int.Parse(dataArray[8]);
			m_Star4Num = int.Parse(dataArray[9]);
			m_Texture = dataArray[10];
			m_MarkSpriteName = dataArray[11];
			m_MarkSpriteCount = int.Parse(dataArray[12]);
			m_MarkSpritePosList.Add(dataArray[13]);
			m_MarkSpritePosList.Add(dataArray[14]);
			m_MarkSpritePosList.Add(dataArray[15]);
			m_MarkSpritePosList.Add(dataArray[16]);
			m_MarkSpritePosList.Add(dataArray[17]);
			m_MarkSpritePosList.Add(dataArray[18]);
			m_MarkSpritePosList.Add(dataArray[19]);
			m_MarkSpritePosList.Add(dataArray[20]);
			m_MarkSpritePosList.Add(dataArray[21]);
			m_MarkSpritePosList.Add(dataArray[22]);
			m_MarkSpritePosList.Add(dataArray[23]);
			m_MarkSpritePosList.Add(dataArray[24]);
			m_MarkSpritePosList.Add(dataArray[25]);
			m_MarkSpritePosList.Add(dataArray[26]);
			m_MarkSpritePosList.Add(dataArray[27]);
			// Setting the flag here stops the getters from calling Init, which would split the
			// empty dataRow and fail at index 1.
			mIsInit = true;
		}

		/// <summary>
		/// Goes through ID, which never calls Init, so gathering IDs in delay-load mode leaves the
		/// rows unparsed.
		/// </summary>
		public int GetId() { return ID; }

		private bool mIsInit = false;
		/// <summary>
		/// Repeats the eager branch of Load from index 1 onward, since Load already parsed index 0.
		/// If a property is read before Load, dataRow is empty, Split yields a single element, and
		/// index 1 throws.
		/// </summary>
		private void Init()
		{
			string[] dataArray = dataRow.Split('\t');
			m_LeftLimit = int.Parse(dataArray[1]);
			m_RightLimit = int.Parse(dataArray[2]);
			m_UpLimit = int.Parse(dataArray[3]);
			m_DownLimit = int.Parse(dataArray[4]);
			m_Star0Num = int.Parse(dataArray[5]);
			m_Star1Num = int.Parse(dataArray[6]);
			m_Star2Num = int.Parse(dataArray[7]);
			m_Star3Num = int.Parse(dataArray[8]);
			m_Star4Num = int.Parse(dataArray[9]);
			m_Texture = dataArray[10];
			m_MarkSpriteName = dataArray[11];
			m_MarkSpriteCount = int.Parse(dataArray[12]);
			m_MarkSpritePosList.Add(dataArray[13]);
			m_MarkSpritePosList.Add(dataArray[14]);
			m_MarkSpritePosList.Add(dataArray[15]);
			m_MarkSpritePosList.Add(dataArray[16]);
			m_MarkSpritePosList.Add(dataArray[17]);
			m_MarkSpritePosList.Add(dataArray[18]);
			m_MarkSpritePosList.Add(dataArray[19]);
			m_MarkSpritePosList.Add(dataArray[20]);
			m_MarkSpritePosList.Add(dataArray[21]);
			m_MarkSpritePosList.Add(dataArray[22]);
			m_MarkSpritePosList.Add(dataArray[23]);
			m_MarkSpritePosList.Add(dataArray[24]);
			m_MarkSpritePosList.Add(dataArray[25]);
			m_MarkSpritePosList.Add(dataArray[26]);
			m_MarkSpritePosList.Add(dataArray[27]);

			mIsInit = true;
			// Releases the raw text once parsed; nothing reads it again because mIsInit is now
			// true.
			dataRow=string.Empty;

		}
	}

	/// <summary>
	/// Declares no members of its own; it only closes DataInstance over this row type.
	/// </summary>
	public class Tab_StarCraftSetProvider:DataInstance<Tab_StarCraftSet>
	{

	}
}
