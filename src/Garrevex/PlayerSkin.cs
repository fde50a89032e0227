/*
 * Turns tab-separated table rows into three record types: skin colours, skin level-ups and skin
 * parts. Each record type is paired with an empty provider subclass of DataInstance<T>. Load
 * always reads the ID from column 0. When DataProvider.IsDelayLoad is false, Load parses every
 * other column into private fields at once. When it is true, Load keeps the raw row, and the first
 * read of any non-ID property calls Init, which re-splits the row from column 1, fills the fields,
 * sets mIsInit and drops the row text. The column order in Load and Init must stay in step,
 * because both walk the cells with a running index.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_PlayerSkinColor : IDataUnit
	{
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Both paths end with the same field values; the delayed path only postpones the split and
		/// int.Parse work. In eager mode a bad row fails here, with FormatException for a
		/// non-numeric cell or IndexOutOfRangeException for fewer than seven columns. In delayed
		/// mode the same failure appears at the first property read instead.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses only the text before the first tab, so GetId works without touching the
				// other columns. A row with no tab gives IndexOf -1, and Substring then throws
				// ArgumentOutOfRangeException.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			// Eager layout: 0 ID, 1 RGB, 2 CostItemID, 3 CostNum, 4 LimitType, 5 LimitValue, 6
			// AvatarExp; any columns past 6 are ignored.
			var datas = dataRow.Split('\t');

			int index = 0;

			m_ID = int.Parse(datas[index++]);
			m_RGB = int.Parse(datas[index++]);
			m_CostItemID = int.Parse(datas[index++]);
			m_CostNum = int.Parse(datas[index++]);
			m_LimitType = int.Parse(datas[index++]);
			m_LimitValue = int.Parse(datas[index++]);
			m_AvatarExp = int.Parse(datas[index++]);

			// Stops the getters from calling Init. Init would otherwise split the still-empty
			// dataRow and throw IndexOutOfRangeException at datas[1].
			mIsInit = true;
		}

		public int ID
		{
		    get
		    {
			    return this.m_ID;
		    }

		    set
		    {
			    this.m_ID = value;
		    }
		}
		public int RGB
		{
		    get
		    {
			    // The first non-ID read parses the whole stored row, so later reads of the other
			    // properties just return fields. A read before any Load runs Init on an empty row
			    // and throws.
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_RGB;
		    }

		    // Setters write the field but leave mIsInit alone. While a delayed row is still
		    // pending, the next getter runs Init, and the parsed column is assigned over the value
		    // set here.
		    set
		    {
			    this.m_RGB = value;
		    }
		}
		public int CostItemID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_CostItemID;
		    }

		    set
		    {
			    this.m_CostItemID = value;
		    }
		}
		public int CostNum
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_CostNum;
		    }

		    set
		    {
			    this.m_CostNum = value;
		    }
		}
		public int LimitType
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_LimitType;
		    }

		    set
		    {
			    this.m_LimitType = value;
		    }
		}
		public int LimitValue
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_LimitValue;
		    }

		    set
		    {
			    this.m_LimitValue = value;
		    }
		}
		public int AvatarExp
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_AvatarExp;
		    }

		    set
		    {
			    this.m_AvatarExp = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			// Starts at 1 because column 0, the ID, was already parsed by Load.
			int index = 1;

			m_RGB = int.Parse(datas[index++]);
			m_CostItemID = int.Parse(datas[index++]);
			m_CostNum = int.Parse(datas[index++]);
			m_LimitType = int.Parse(datas[index++]);
			m_LimitValue = int.Parse(datas[index++]);
			m_AvatarExp = int.Parse(datas[index++]);
			mIsInit = true;
			// Frees the row text once its values live in the fields. The mIsInit flag, set just
			// above, keeps Init from running again on the emptied string.
			dataRow = string.Empty;
		}

	    private int m_ID;
	    private int m_RGB;
	    private int m_CostItemID;
	    private int m_CostNum;
	    private int m_LimitType;
	    private int m_LimitValue;
	    private int m_AvatarExp;

		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	/// <summary>
	/// Has no members of its own; everything comes from DataInstance&lt;Tab_PlayerSkinColor&gt;.
	/// </summary>
	public class Tab_PlayerSkinColorProvider : DataInstance<Tab_PlayerSkinColor>
	{
	}

	public class Tab_PlayerSkinLevelUp : IDataUnit
	{
		/// <summary>
		/// Forwards to the static Instance of DataInstance&lt;Tab_PlayerSkinLevelUp&gt;;
		/// Tab_PlayerSkinColor has no such shortcut.
		/// </summary>
		public static DataInstance<Tab_PlayerSkinLevelUp> Instance
		{
			get { return DataInstance<Tab_PlayerSkinLevelUp>.Instance; }
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Uses the same two-path scheme over twelve columns: ID, Exp, then five attribute id/value
		/// pairs.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_ID = int.Parse(datas[index++]);
			m_Exp = int.Parse(datas[index++]);
			// Ids and values alternate, so AttrIdList[i] comes from column 2+2i and
			// AttrValueList[i] from column 3+2i. For a row 5, 100, 3, 20, … the first pair is id 3
			// with value 20. The lists are never cleared, so a second Load on the same object
			// leaves ten entries in each.
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));

			mIsInit = true;
		}

		public int ID
		{
		    get
		    {
			    return this.m_ID;
		    }

		    set
		    {
			    this.m_ID = value;
		    }
		}
		public int Exp
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Exp;
		    }

		    set
		    {
			    this.m_Exp = value;
		    }
		}
		/// <summary>
		/// Returns the stored list itself, so a caller that changes it changes the record.
		/// </summary>
		public List<int> AttrIdList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_AttrIdList;
		    }

		    set
		    {
			    this.m_AttrIdList = value;
		    }
		}
		public List<int> AttrValueList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_AttrValueList;
		    }

		    set
		    {
			    this.m_AttrValueList = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			m_Exp = int.Parse(datas[index++]);
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			m_AttrIdList.Add(int.Parse(datas[index++]));
			m_AttrValueList.Add(int.Parse(datas[index++]));
			mIsInit = true;
			dataRow = string.Empty;
		}

	    private int m_ID;
	    private int m_Exp;
	    private List<int> m_AttrIdList = new List<int>();
	    private List<int> m_AttrValueList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	public class Tab_PlayerSkinLevelUpProvider : DataInstance<Tab_PlayerSkinLevelUp>
	{
	}

	public class Tab_PlayerSkinPart : IDataUnit
	{
		public static DataInstance<Tab_PlayerSkinPart> Instance
		{
			get { return DataInstance<Tab_PlayerSkinPart>.Instance; }
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Ten columns: ID, Name, DefaultColor, CustomColorID, then six recommended colour IDs.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_ID = int.Parse(datas[index++]);
			// Name keeps the raw cell text, with no trimming or parsing; an empty cell gives an
			// empty string.
			m_Name = datas[index++];
			m_DefaultColor = int.Parse(datas[index++]);
			m_CustomColorID = int.Parse(datas[index++]);
			// Fills the list in column order, so index 0 comes from column 4 and index 5 from
			// column 9.
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));

			mIsInit = true;
		}

		public int ID
		{
		    get
		    {
			    return this.m_ID;
		    }

		    set
		    {
			    this.m_ID = value;
		    }
		}
		public string Name
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Name;
		    }

		    set
		    {
			    this.m_Name = value;
		    }
		}
		public int DefaultColor
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_DefaultColor;
		    }

		    set
		    {
			    this.m_DefaultColor = value;
		    }
		}
		public int CustomColorID
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_CustomColorID;
		    }

		    set
		    {
			    this.m_CustomColorID = value;
		    }
		}
		public List<int> RecommendColorIDList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_RecommendColorIDList;
		    }

		    set
		    {
			    this.m_RecommendColorIDList = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			m_Name = datas[index++];
			m_DefaultColor = int.Parse(datas[index++]);
			m_CustomColorID = int.Parse(datas[index++]);
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			m_RecommendColorIDList.Add(int.Parse(datas[index++]));
			mIsInit = true;
			dataRow = string.Empty;
		}

	    private int m_ID;
	    private string m_Name;
	    private int m_DefaultColor;
	    private int m_CustomColorID;
	    private List<int> m_RecommendColorIDList = new List<int>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	public class Tab_PlayerSkinPartProvider : DataInstance<Tab_PlayerSkinPart>
	{
	}
}
