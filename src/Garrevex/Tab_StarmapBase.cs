/*
 * Wraps one 28-column tab-separated row as typed properties: text fields, integers, a five-entry
 * integer list, two five-integer attribute blocks and two boolean flags. Load either keeps the raw
 * row and parses only the leading ID (delay-load mode) or parses every column at once and sets
 * mIsInit. Every getter except ID calls Init on first access to finish a delayed parse. The
 * numbers in the property doc comments are 1-based column positions, so Name, documented as 2,
 * reads dataArray[1].
 */
using System; 
using System.Collections.Generic;

namespace Garrevex
{
	//Tab_StarmapBase
	public class Tab_StarmapBase : IDataUnit
	{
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
		/// Index 1, stored as split; an empty cell gives an empty string, not null.
		/// </summary>
		private string m_Name;
		/// <summary>
		///2	小关卡名字
		/// </summary>
		public string Name
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Name;
		}
		set { m_Name = value; }
		}

		private string m_Tips;
		/// <summary>
		///3 小关卡tips
		/// </summary>
		public string Tips
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Tips;
		}
		set { m_Tips = value; }
		}

		private int m_Quality;
		/// <summary>
		///4 小关卡品质
		/// </summary>
		public int Quality
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Quality;
		}
		set { m_Quality = value; }
		}

		private int m_SectionID;
		/// <summary>
		///5	小关卡所属分区
		/// </summary>
		public int SectionID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_SectionID;
		}
		set { m_SectionID = value; }
		}

		/// <summary>
		/// Index 5, parsed on its own. RequireIDList still receives five entries whatever this
		/// count is, so a RequireNum of 2 leaves a five-entry list.
		/// </summary>
		private int m_RequireNum;
		/// <summary>
		///6 	开启小关卡需要的数量
		/// </summary>
		public int RequireNum
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_RequireNum;
		}
		set { m_RequireNum = value; }
		}

		/// <summary>
		/// Indices 6 to 10 (documented as 7-11), five ints appended in order, so RequireIDList[0]
		/// is dataArray[6]. A blank cell in any of them makes int.Parse throw, so unused slots must
		/// still hold a number.
		/// </summary>
		private List<int> m_RequireIDList = new List<int>();
		/// <summary>
		///7-11	开启小关卡需要通过的小关卡
		/// </summary>
		public List<int> RequireIDList
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_RequireIDList;
		}
		set { m_RequireIDList = value; }
		}

		/// <summary>
		/// Starts the first of two five-integer blocks: indices 11-15 here and 16-20 for the
		/// Attribute2 fields. Each block is read in the order ID, Value, MinValue, PowerValue,
		/// MaxValue.
		/// </summary>
		private int m_Attribute1ID;
		/// <summary>
		///12 	被激活后增加的公共属性
		/// </summary>
		public int Attribute1ID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute1ID;
		}
		set { m_Attribute1ID = value; }
		}

		private int m_Attribute1Value;
		/// <summary>
		///13 	属性数值初始值
		/// </summary>
		public int Attribute1Value
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute1Value;
		}
		set { m_Attribute1Value = value; }
		}

		private int m_Attribute1MinValue;
		/// <summary>
		///14 	属性数值浮动最小值
		/// </summary>
		public int Attribute1MinValue
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute1MinValue;
		}
		set { m_Attribute1MinValue = value; }
		}

		private int m_Attribute1PowerValue;
		/// <summary>
		///15 	属性进化一次增加的数值
		/// </summary>
		public int Attribute1PowerValue
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute1PowerValue;
		}
		set { m_Attribute1PowerValue = value; }
		}

		private int m_Attribute1MaxValue;
		/// <summary>
		///16 	属性浮动最大值
		/// </summary>
		public int Attribute1MaxValue
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute1MaxValue;
		}
		set { m_Attribute1MaxValue = value; }
		}

		private int m_Attribute2ID;
		/// <summary>
		///17 	被激活后增加的公共属性
		/// </summary>
		public int Attribute2ID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute2ID;
		}
		set { m_Attribute2ID = value; }
		}

		private int m_Attribute2Value;
		/// <summary>
		///18 	属性数值初始值
		/// </summary>
		public int Attribute2Value
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute2Value;
		}
		set { m_Attribute2Value = value; }
		}

		private int m_Attribute2MinValue;
		/// <summary>
		///19 	属性数值浮动最小值
		/// </summary>
		public int Attribute2MinValue
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute2MinValue;
		}
		set { m_Attribute2MinValue = value; }
		}

		private int m_Attribute2PowerValue;
		/// <summary>
		///20 	属性进化一次增加的数值
		/// </summary>
		public int Attribute2PowerValue
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute2PowerValue;
		}
		set { m_Attribute2PowerValue = value; }
		}

		private int m_Attribute2MaxValue;
		/// <summary>
		///21 	属性浮动最大值
		/// </summary>
		public int Attribute2MaxValue
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_Attribute2MaxValue;
		}
		set { m_Attribute2MaxValue = value; }
		}

		private int m_NormalRandomID;
		/// <summary>
		///22 	普通随机群ID
		/// </summary>
		public int NormalRandomID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_NormalRandomID;
		}
		set { m_NormalRandomID = value; }
		}

		private int m_PowerRandomID;
		/// <summary>
		///23 	进化随机群ID
		/// </summary>
		public int PowerRandomID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_PowerRandomID;
		}
		set { m_PowerRandomID = value; }
		}

		private int m_PowerMax;
		/// <summary>
		///24 	进化次数
		/// </summary>
		public int PowerMax
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_PowerMax;
		}
		set { m_PowerMax = value; }
		}

		/// <summary>
		/// Index 24 becomes true only when its upper-cased text equals "TRUE". So "true" or "True"
		/// give true, while "1", "yes" or an empty cell give false without throwing.
		/// </summary>
		private bool m_IsDoubleAttr;
		/// <summary>
		///25	是否初始属性有2个
		/// </summary>
		public bool IsDoubleAttr
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_IsDoubleAttr;
		}
		set { m_IsDoubleAttr = value; }
		}

		/// <summary>
		/// Index 25, using the same "TRUE" comparison as IsDoubleAttr.
		/// </summary>
		private bool m_IsBattle;
		/// <summary>
		///26 	是否动作战斗关卡
		/// </summary>
		public bool IsBattle
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_IsBattle;
		}
		set { m_IsBattle = value; }
		}

		private int m_BattleID;
		/// <summary>
		///27 	动作战斗关卡编号
		/// </summary>
		public int BattleID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_BattleID;
		}
		set { m_BattleID = value; }
		}

		private int m_AdvancedExp;
		/// <summary>
		///28 		进化消耗经验值
		/// </summary>
		public int AdvancedExp
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_AdvancedExp;
		}
		set { m_AdvancedExp = value; }
		}
		

		private string dataRow = string.Empty;

		/// <summary>
		/// In eager mode the row needs at least 28 columns (indices 0-27). Columns past index 27
		/// are ignored.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Delay-load path: only the text before the first tab is parsed, so "1001\tA\t..."
				// gives ID 1001. A row without a tab makes Substring throw.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}


			string[] dataArray = dataRow.Split('\t');
			m_ID = int.Parse(dataArray[0]);
			m_Name = dataArray[1];
			m_Tips = dataArray[2];
			m_Quality = int.Parse(dataArray[3]);
			m_SectionID = int.Parse(dataArray[4]);
			m_RequireNum = int.Parse(dataArray[5]);
			m_RequireIDList.Add(int.Parse(dataArray[6]));
			m_RequireIDList.Add(int.Parse(dataArray[7]));
			m_RequireIDList.Add(int.Parse(dataArray[8]));
			m_RequireIDList.Add(int.Parse(dataArray[9]));
			m_RequireIDList.Add(int.Parse(dataArray[10]));
			m_Attribute1ID = int.Parse(dataArray[11]);
			m_Attribute1Value = int.Parse(dataArray[12]);
			m_Attribute1MinValue = int.Parse(dataArray[13]);
			m_Attribute1PowerValue = int.Parse(dataArray[14]);
			m_Attribute1MaxValue = int.Parse(dataArray[15]);
			m_Attribute2ID = int.Parse(dataArray[16]);
			m_Attribute2Value = int.Parse(dataArray[17]);
			m_Attribute2MinValue = int.Parse(dataArray[18]);
			m_Attribute2PowerValue = int.Parse(dataArray[19]);
			m_Attribute2MaxValue = int.Parse(dataArray[20]);
			m_NormalRandomID = int.Parse(dataArray[21]);
			m_PowerRandomID = int.Parse(dataArray[22]);
			m_PowerMax = int.Parse(dataArray[23]);
			m_IsDoubleAttr = dataArray[24].ToUpper().Equals("TRUE")? true:false;
			m_IsBattle = dataArray[25].ToUpper().Equals("TRUE")? true:false;
			m_BattleID = int.Parse(dataArray[26]);
			m_AdvancedExp = int.Parse(dataArray[27]);
			// Setting the flag keeps the getters from calling Init on an empty dataRow.
			mIsInit = true;
		}

		/// <summary>
		/// Reads ID, which never triggers Init, so a delayed row stays unparsed.
		/// </summary>
		public int GetId() { return ID; }

		private bool mIsInit = false;
		/// <summary>
		/// Repeats Load's eager parsing from index 1 onward. It only works after a delay-mode Load
		/// has stored the row, because an empty dataRow splits into one element and index 1 throws.
		/// </summary>
		private void Init()
		{
			string[] dataArray = dataRow.Split('\t');
			m_Name = dataArray[1];
			m_Tips = dataArray[2];
			m_Quality = int.Parse(dataArray[3]);
			m_SectionID = int.Parse(dataArray[4]);
			m_RequireNum = int.Parse(dataArray[5]);
			m_RequireIDList.Add(int.Parse(dataArray[6]));
			m_RequireIDList.Add(int.Parse(dataArray[7]));
			m_RequireIDList.Add(int.Parse(dataArray[8]));
			m_RequireIDList.Add(int.Parse(dataArray[9]));
			m_RequireIDList.Add(int.Parse(dataArray[10]));
			m_Attribute1ID = int.Parse(dataArray[11]);
			m_Attribute1Value = int.Parse(dataArray[12]);
			m_Attribute1MinValue = int.Parse(dataArray[13]);
			m_Attribute1PowerValue = int.Parse(dataArray[14]);
			m_Attribute1MaxValue = int.Parse(dataArray[15]);
			m_Attribute2ID = int.Parse(dataArray[16]);
			m_Attribute2Value = int.Parse(dataArray[17]);
			m_Attribute2MinValue = int.Parse(dataArray[18]);
			m_Attribute2PowerValue = int.Parse(dataArray[19]);
			m_Attribute2MaxValue = int.Parse(dataArray[20]);
			m_NormalRandomID = int.Parse(dataArray[21]);
			m_PowerRandomID = int.Parse(dataArray[22]);
			m_PowerMax = int.Parse(dataArray[23]);
			m_IsDoubleAttr = dataArray[24].ToUpper().Equals("TRUE")? true:false;
			m_IsBattle = dataArray[25].ToUpper().Equals("TRUE")? true:false;
			m_BattleID = int.Parse(dataArray[26]);
			m_AdvancedExp = int.Parse(dataArray[27]);

			mIsInit = true;
			// Drops the raw text once parsed; mIsInit now keeps Init from running again.
			dataRow=string.Empty;

		}
	}

	/// <summary>
	/// Declares no members of its own; it only closes DataInstance over this row type.
	/// </summary>
	public class Tab_StarmapBaseProvider:DataInstance<Tab_StarmapBase>
	{

	}
}
