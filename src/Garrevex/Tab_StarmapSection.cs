/*
 * Wraps one 70-column tab-separated row: ID, a sort text, a name, an unlock level, an icon name, a
 * count, a sort number, 61 integer entries in indices 7-67, and a type code and name in indices
 * 68-69. In delay-load mode Load parses only the leading ID and keeps the raw text for Init, which
 * every other getter runs on first access. In eager mode Load parses everything immediately and
 * sets mIsInit. Load must precede any getter except ID.
 */
using System; 
using System.Collections.Generic;

namespace Garrevex
{
	//Tab_StarmapSection
	public class Tab_StarmapSection : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///1 	大关卡ID
		/// </summary>
		public int ID
		{
		get { return m_ID; }
		set { m_ID = value; }
		}

		/// <summary>
		/// Index 1, kept as raw text; this class does no ordering with it itself.
		/// </summary>
		private string m_OrderName;
		/// <summary>
		///2 	特殊的排序用返回值（为了方便排序,规则请参照excel中的说明）（如区分主线、支线、活动用）
		/// </summary>
		public string OrderName
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_OrderName;
		}
		set { m_OrderName = value; }
		}

		private string m_Name;
		/// <summary>
		///3 	主类型名字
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

		/// <summary>
		/// Index 3, parsed as an int.
		/// </summary>
		private int m_UnlockLevel;
		/// <summary>
		///4 	解锁等级（该主类型解锁所需等级）
		/// </summary>
		public int UnlockLevel
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_UnlockLevel;
		}
		set { m_UnlockLevel = value; }
		}

		/// <summary>
		/// Index 4, stored as split; an empty cell gives an empty string.
		/// </summary>
		private string m_IconName;
		/// <summary>
		///5 	主类型贴图
		/// </summary>
		public string IconName
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_IconName;
		}
		set { m_IconName = value; }
		}

		/// <summary>
		/// Index 5, parsed on its own. It does not limit StarmapList, so a MaxStarmap of 10 still
		/// yields a 61-entry list.
		/// </summary>
		private int m_MaxStarmap;
		/// <summary>
		///6 	主类型包含的小关卡最大数目
		/// </summary>
		public int MaxStarmap
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_MaxStarmap;
		}
		set { m_MaxStarmap = value; }
		}

		/// <summary>
		/// Index 6, parsed as an int.
		/// </summary>
		private int m_SortID;
		/// <summary>
		///7 	排序编号
		/// </summary>
		public int SortID
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_SortID;
		}
		set { m_SortID = value; }
		}

		/// <summary>
		/// Indices 7 through 67 inclusive, 61 ints appended in order, so StarmapList[0] is
		/// dataArray[7] and StarmapList[60] is dataArray[67]. Each cell must parse as an int, so
		/// unused slots still need a number.
		/// </summary>
		private List<int> m_StarmapList = new List<int>();
		/// <summary>
		///8-67	小关卡
		/// </summary>
		public List<int> StarmapList
		{
		get 
		{ 
			// The getter hands back the field's own list, so callers that change it change this
			// row's data.
			if (!mIsInit) { Init(); }
			return m_StarmapList;
		}
		set { m_StarmapList = value; }
		}

		/// <summary>
		/// Index 68, read right after the last list cell. Any int is accepted; no check against the
		/// values listed in the doc comment is made.
		/// </summary>
		private int m_MainGridType;
		/// <summary>
		///68 	所属主界面按钮类型（0：没有；1：终结杀手；2：星球进化；3：星图拼拼乐）
		/// </summary>
		public int MainGridType
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_MainGridType;
		}
		set { m_MainGridType = value; }
		}

		/// <summary>
		/// Index 69, the last column read, so a row needs 70 columns in either parsing path.
		/// </summary>
		private string m_MainGridName;
		/// <summary>
		///69 	主界面按钮名字
		/// </summary>
		public string MainGridName
		{
		get 
		{ 
			if (!mIsInit) { Init(); }
			return m_MainGridName;
		}
		set { m_MainGridName = value; }
		}
		

		private string dataRow = string.Empty;

		/// <summary>
		/// In eager mode, a row with fewer than 70 columns throws IndexOutOfRangeException partway
		/// through. The fields set before the failing index keep their values, and mIsInit stays
		/// false.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes the text before the first tab as the ID, so "12\t..." gives 12. A row with
				// no tab makes Substring throw.
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}


			string[] dataArray = dataRow.Split('\t');
			m_ID = int.Parse(dataArray[0]);
			m_OrderName = dataArray[1];
			m_Name = dataArray[2];
			m_UnlockLevel = int.Parse(dataArray[3]);
			m_IconName = dataArray[4];
			m_MaxStarmap = int.Parse(dataArray[5]);
			m_SortID = int.Parse(dataArray[6]);
			m_StarmapList.Add(int.Parse(dataArray[7]));
			m_StarmapList.Add(int.Parse(dataArray[8]));
			m_StarmapList.Add(int.Parse(dataArray[9]));
			m_StarmapList.Add(int.Parse(dataArray[10]));
			m_StarmapList.Add(int.Parse(dataArray[11]));
			m_StarmapList.Add(int.Parse(dataArray[12]));
			m_StarmapList.Add(int.Parse(dataArray[13]));
			m_StarmapList.Add(int.Parse(dataArray[14]));
			m_StarmapList.Add(int.Parse(dataArray[15]));
			m_StarmapList.Add(int.Parse(dataArray[16]));
			m_StarmapList.Add(int.Parse(dataArray[17]));
			m_StarmapList.Add(int.Parse(dataArray[18]));
			m_StarmapList.Add(int.Parse(dataArray[19]));
			m_StarmapList.Add(int.Parse(dataArray[20]));
			m_StarmapList.Add(int.Parse(dataArray[21]));
			m_StarmapList.Add(int.Parse(dataArray[22]));
			m_StarmapList.Add(int.Parse(dataArray[23]));
			m_StarmapList.Add(int.Parse(dataArray[24]));
			m_StarmapList.Add(int.Parse(dataArray[25]));
			m_StarmapList.Add(int.Parse(dataArray[26]));
			m_StarmapList.Add(int.Parse(dataArray[27]));
			m_StarmapList.Add(int.Parse(dataArray[28]));
			m_StarmapList.Add(int.Parse(dataArray[29]));
			m_StarmapList.Add(int.Parse(dataArray[30]));
			m_StarmapList.Add(int.Parse(dataArray[31]));
			m_StarmapList.Add(int.Parse(dataArray[32]));
			m_StarmapList.Add(int.Parse(dataArray[33]));
			m_StarmapList.Add(int.Parse(dataArray[34]));
			m_StarmapList.Add(int.Parse(dataArray[35]));
			m_StarmapList.Add(int.Parse(dataArray[36]));
			m_StarmapList.Add(int.Parse(dataArray[37]));
			m_StarmapList.Add(int.Parse(dataArray[38]));
			m_StarmapList.Add(int.Parse(dataArray[39]));
			m_StarmapList.Add(int.Parse(dataArray[40]));
			m_StarmapList.Add(int.Parse(dataArray[41]));
			m_StarmapList.Add(int.Parse(dataArray[42]));
			m_StarmapList.Add(int.Parse(dataArray[43]));
			m_StarmapList.Add(int.Parse(dataArray[44]));
			m_StarmapList.Add(int.Parse(dataArray[45]));
			m_StarmapList.Add(int.Parse(dataArray[46]));
			m_StarmapList.Add(int.Parse(dataArray[47]));
			m_StarmapList.Add(int.Parse(dataArray[48]));
			m_StarmapList.Add(int.Parse(dataArray[49]));
			m_StarmapList.Add(int.Parse(dataArray[50]));
			m_StarmapList.Add(int.Parse(dataArray[51]));
			m_StarmapList.Add(int.Parse(dataArray[52]));
			m_StarmapList.Add(int.Parse(dataArray[53]));
			m_StarmapList.Add(int.Parse(dataArray[54]));
			m_StarmapList.Add(int.Parse(dataArray[55]));
			m_StarmapList.Add(int.Parse(dataArray[56]));
			m_StarmapList.Add(int.Parse(dataArray[57]));
			m_StarmapList.Add(int.Parse(dataArray[58]));
			m_StarmapList.Add(int.Parse(dataArray[59]));
			m_StarmapList.Add(int.Parse(dataArray[60]));
			m_StarmapList.Add(int.Parse(dataArray[61]));
			m_StarmapList.Add(int.Parse(dataArray[62]));
			m_StarmapList.Add(int.Parse(dataArray[63]));
			m_StarmapList.Add(int.Parse(dataArray[64]));
			m_StarmapList.Add(int.Parse(dataArray[65]));
			m_StarmapList.Add(int.Parse(dataArray[66]));
			m_StarmapList.Add(int.Parse(dataArray[67]));
			m_MainGridType = int.Parse(dataArray[68]);
			m_MainGridName = dataArray[69];
			// Marks the eager parse complete so no getter calls Init on the empty dataRow.
			mIsInit = true;
		}

		/// <summary>
		/// Reads ID, which skips Init, so IDs can be collected without parsing 70 columns per row.
		/// </summary>
		public int GetId() { return ID; }

		private bool mIsInit = false;
		/// <summary>
		/// Same column map as the eager branch minus index 0. A second run would append another 61
		/// list entries, but the getters call it only while mIsInit is false, and it sets the flag
		/// when it finishes.
		/// </summary>
		private void Init()
		{
			string[] dataArray = dataRow.Split('\t');
			m_OrderName = dataArray[1];
			m_Name = dataArray[2];
			m_UnlockLevel = int.Parse(dataArray[3]);
			m_IconName = dataArray[4];
			m_MaxStarmap = int.Parse(dataArray[5]);
			m_SortID = int.Parse(dataArray[6]);
			m_StarmapList.Add(int.Parse(dataArray[7]));
			m_StarmapList.Add(int.Parse(dataArray[8]));
			m_StarmapList.Add(int.Parse(dataArray[9]));
			m_StarmapList.Add(int.Parse(dataArray[10]));
			m_StarmapList.Add(int.Parse(dataArray[11]));
			m_StarmapList.Add(int.Parse(dataArray[12]));
			m_StarmapList.Add(int.Parse(dataArray[13]));
			m_StarmapList.Add(int.Parse(dataArray[14]));
			m_StarmapList.Add(int.Parse(dataArray[15]));
			m_StarmapList.Add(int.Parse(dataArray[16]));
			m_StarmapList.Add(int.Parse(dataArray[17]));
			m_StarmapList.Add(int.Parse(dataArray[18]));
			m_StarmapList.Add(int.Parse(dataArray[19]));
			m_StarmapList.Add(int.Parse(dataArray[20]));
			m_StarmapList.Add(int.Parse(dataArray[21]));
			m_StarmapList.Add(int.Parse(dataArray[22]));
			m_StarmapList.Add(int.Parse(dataArray[23]));
			m_StarmapList.Add(int.Parse(dataArray[24]));
			m_StarmapList.Add(int.Parse(dataArray[25]));
			m_StarmapList.Add(int.Parse(dataArray[26]));
			m_StarmapList.Add(int.Parse(dataArray[27]));
			m_StarmapList.Add(int.Parse(dataArray[28]));
			m_StarmapList.Add(int.Parse(dataArray[29]));
			m_StarmapList.Add(int.Parse(dataArray[30]));
			m_StarmapList.Add(int.Parse(dataArray[31]));
			m_StarmapList.Add(int.Parse(dataArray[32]));
			m_StarmapList.Add(int.Parse(dataArray[33]));
			m_StarmapList.Add(int.Parse(dataArray[34]));
			m_StarmapList.Add(int.Parse(dataArray[35]));
			m_StarmapList.Add(int.Parse(dataArray[36]));
			m_StarmapList.Add(int.Parse(dataArray[37]));
			m_StarmapList.Add(int.Parse(dataArray[38]));
			m_StarmapList.Add(int.Parse(dataArray[39]));
			m_StarmapList.Add(int.Parse(dataArray[40]));
			m_StarmapList.Add(int.Parse(dataArray[41]));
			m_StarmapList.Add(int.Parse(dataArray[42]));
			m_StarmapList.Add(int.Parse(dataArray[43]));
			m_StarmapList.Add(int.Parse(dataArray[44]));
			m_StarmapList.Add(int.Parse(dataArray[45]));
			m_StarmapList.Add(int.Parse(dataArray[46]));
			m_StarmapList.Add(int.Parse(dataArray[47]));
			m_StarmapList.Add(int.Parse(dataArray[48]));
			m_StarmapList.Add(int.Parse(dataArray[49]));
			m_StarmapList.Add(int.Parse(dataArray[50]));
			m_StarmapList.Add(int.Parse(dataArray[51]));
			m_StarmapList.Add(int.Parse(dataArray[52]));
			m_StarmapList.Add(int.Parse(dataArray[53]));
			m_StarmapList.Add(int.Parse(dataArray[54]));
			m_StarmapList.Add(int.Parse(dataArray[55]));
			m_StarmapList.Add(int.Parse(dataArray[56]));
			m_StarmapList.Add(int.Parse(dataArray[57]));
			m_StarmapList.Add(int.Parse(dataArray[58]));
			m_StarmapList.Add(int.Parse(dataArray[59]));
			m_StarmapList.Add(int.Parse(dataArray[60]));
			m_StarmapList.Add(int.Parse(dataArray[61]));
			m_StarmapList.Add(int.Parse(dataArray[62]));
			m_StarmapList.Add(int.Parse(dataArray[63]));
			m_StarmapList.Add(int.Parse(dataArray[64]));
			m_StarmapList.Add(int.Parse(dataArray[65]));
			m_StarmapList.Add(int.Parse(dataArray[66]));
			m_StarmapList.Add(int.Parse(dataArray[67]));
			m_MainGridType = int.Parse(dataArray[68]);
			m_MainGridName = dataArray[69];

			mIsInit = true;
			// Releases the stored text once every column has been parsed.
			dataRow=string.Empty;

		}
	}

	/// <summary>
	/// Declares no members of its own; it only closes DataInstance over this row type.
	/// </summary>
	public class Tab_StarmapSectionProvider:DataInstance<Tab_StarmapSection>
	{

	}
}
