/*
 * Holds one 22-column row of a tab-separated table: an ID, four integers, four groups of attribute
 * data and an icon sprite name. Each group spans four columns and adds one entry to each of four
 * parallel lists, so index i across AttrIDList, AttrValueList, AttrValueIncList and
 * AttrValueIncRangeList describes the same attribute. Load parses all columns unless
 * DataProvider.IsDelayLoad is set. In that case it parses only the ID, and the first getter of any
 * other property runs Init to parse the rest and release the stored row.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
	public class Tab_JuHunAttr:IDataUnit
	{
		private int m_ID;
		private int m_LevelupType;
		private int m_Exp;
		private int m_Type;
		private int m_MaxLevel;
		/// <summary>
		/// Group g, from 0 to 3, starts at column 5+4g and holds the id, the value, the increment
		/// and then the float range; for example, g = 2 reads columns 13, 14, 15 and 16.
		/// </summary>
		private List<int> m_AttrIDList=new List<int>();
		private List<int> m_AttrValueList=new List<int>();
		private List<int> m_AttrValueIncList=new List<int>();
		/// <summary>
		/// The only float column in these tables; it is parsed with the invariant culture, so the
		/// data uses '.' as decimal separator.
		/// </summary>
		private List<float> m_AttrValueIncRangeList=new List<float>();
		/// <summary>
		/// Taken as raw text from the last column, 21.
		/// </summary>
		private string m_IconSpriteName;
		/// <summary>
		/// Starts false and becomes true in the non-delayed branch of Load or at the end of Init;
		/// no setter changes it.
		/// </summary>
		private bool mIsInit=false;
		
		
		public int ID
		{							
		    get
		    {
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		public int LevelupType
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_LevelupType;
			}
			set
			{
				m_LevelupType = value;
			}
		}
		public int Exp
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Exp;
			}
			set
			{
				m_Exp = value;
			}
		}
		public int Type
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}
		public int MaxLevel
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_MaxLevel;
			}
			set
			{
				m_MaxLevel = value;
			}
		}
		
		public List<int> AttrIDList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrIDList;
			}
			set
			{
				m_AttrIDList = value;
			}
		}
		
		public List<int> AttrValueList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrValueList;
			}
			set
			{
				m_AttrValueList = value;
			}
		}
		
		public List<int> AttrValueIncList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrValueIncList;
			}
			set
			{
				m_AttrValueIncList = value;
			}
		}
		
		public List<float> AttrValueIncRangeList
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_AttrValueIncRangeList;
			}
			set
			{
				m_AttrValueIncRangeList = value;
			}
		}
		public string IconSpriteName
		{							
		    get
		    {
				if(!mIsInit)
				{
					Init();
                }
				return m_IconSpriteName;
			}
			set
			{
				m_IconSpriteName = value;
			}
		}
		

		/// <summary>
		/// Requires at least 22 columns. Unlike the float columns, int.Parse here uses the current
		/// culture, and an empty or non-numeric cell throws FormatException.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow=dataRow;
				m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			}
			else
			{
				string[] param = dataRow.Split('\t');
				m_ID = int.Parse(param[0]);
				m_LevelupType = int.Parse(param[1]);
				m_Exp = int.Parse(param[2]);
				m_Type = int.Parse(param[3]);
				m_MaxLevel = int.Parse(param[4]);
				m_AttrIDList.Add(int.Parse(param[5]));
				m_AttrValueList.Add(int.Parse(param[6]));
				m_AttrValueIncList.Add(int.Parse(param[7]));
				// Without InvariantCulture, a value such as 0.5 could read differently under a
				// culture that uses ',' as its decimal separator; each of the four float columns
				// passes it.
				m_AttrValueIncRangeList.Add(float.Parse(param[8], CultureInfo.InvariantCulture));
				m_AttrIDList.Add(int.Parse(param[9]));
				m_AttrValueList.Add(int.Parse(param[10]));
				m_AttrValueIncList.Add(int.Parse(param[11]));
				m_AttrValueIncRangeList.Add(float.Parse(param[12], CultureInfo.InvariantCulture));
				m_AttrIDList.Add(int.Parse(param[13]));
				m_AttrValueList.Add(int.Parse(param[14]));
				m_AttrValueIncList.Add(int.Parse(param[15]));
				m_AttrValueIncRangeList.Add(float.Parse(param[16], CultureInfo.InvariantCulture));
				m_AttrIDList.Add(int.Parse(param[17]));
				m_AttrValueList.Add(int.Parse(param[18]));
				m_AttrValueIncList.Add(int.Parse(param[19]));
				m_AttrValueIncRangeList.Add(float.Parse(param[20], CultureInfo.InvariantCulture));
				m_IconSpriteName = param[21];
				mIsInit=true;
			}

		}
		
		/// <summary>
		/// Returns ID without calling Init, since Load fills m_ID in both modes.
		/// </summary>
		public int GetId()
		{
			return ID;
		}
		
		private string dataRow=string.Empty;
		/// <summary>
		/// Matches the non-delayed branch of Load column for column, including the InvariantCulture
		/// float parses, so the two must be changed together.
		/// </summary>
		private void Init()
		{
			string[] param = dataRow.Split('\t');
			m_LevelupType = int.Parse(param[1]);
			m_Exp = int.Parse(param[2]);
			m_Type = int.Parse(param[3]);
			m_MaxLevel = int.Parse(param[4]);
			m_AttrIDList.Add(int.Parse(param[5]));
			m_AttrValueList.Add(int.Parse(param[6]));
			m_AttrValueIncList.Add(int.Parse(param[7]));
			m_AttrValueIncRangeList.Add(float.Parse(param[8], CultureInfo.InvariantCulture));
			m_AttrIDList.Add(int.Parse(param[9]));
			m_AttrValueList.Add(int.Parse(param[10]));
			m_AttrValueIncList.Add(int.Parse(param[11]));
			m_AttrValueIncRangeList.Add(float.Parse(param[12], CultureInfo.InvariantCulture));
			m_AttrIDList.Add(int.Parse(param[13]));
			m_AttrValueList.Add(int.Parse(param[14]));
			m_AttrValueIncList.Add(int.Parse(param[15]));
			m_AttrValueIncRangeList.Add(float.Parse(param[16], CultureInfo.InvariantCulture));
			m_AttrIDList.Add(int.Parse(param[17]));
			m_AttrValueList.Add(int.Parse(param[18]));
			m_AttrValueIncList.Add(int.Parse(param[19]));
			m_AttrValueIncRangeList.Add(float.Parse(param[20], CultureInfo.InvariantCulture));
			m_IconSpriteName = param[21];
			mIsInit=true;
            dataRow=string.Empty;

		}
	}
}
