/*
 * Holds one row of a 10-column tab-separated table: an Id, four attribute id/value pairs and a Max
 * value. Loading works in two modes, like the other row types here. Load either parses the full
 * row, or parses only Id and stores the row for Init to parse on the first read of AttrIDList,
 * AttrValueList or Max.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_DestinyBloodItem : IDataUnit
	{
		private int m_Id;
		private List<int> m_AttrIDList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private int m_Max;
		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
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
		public int Max
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Max;
			}
			set
			{
				m_Max = value;
			}
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] tokens = dataRow.Split('	');
			m_Id = int.Parse(tokens[0]);
			// Ids and values alternate, so AttrIDList[k] is column 1 + 2k and AttrValueList[k] is
			// column 2 + 2k; k = 2, for example, reads columns 5 and 6.
			m_AttrIDList.Add(int.Parse(tokens[1]));
			m_AttrValueList.Add(int.Parse(tokens[2]));
			m_AttrIDList.Add(int.Parse(tokens[3]));
			m_AttrValueList.Add(int.Parse(tokens[4]));
			m_AttrIDList.Add(int.Parse(tokens[5]));
			m_AttrValueList.Add(int.Parse(tokens[6]));
			m_AttrIDList.Add(int.Parse(tokens[7]));
			m_AttrValueList.Add(int.Parse(tokens[8]));
			// Column 9 follows the four pairs and is the last column read, so a row needs at least
			// ten columns.
			m_Max = int.Parse(tokens[9]);
			mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		private void Init()
		{
			string[] tokens = dataRow.Split('	');
			m_AttrIDList.Add(int.Parse(tokens[1]));
			m_AttrValueList.Add(int.Parse(tokens[2]));
			m_AttrIDList.Add(int.Parse(tokens[3]));
			m_AttrValueList.Add(int.Parse(tokens[4]));
			m_AttrIDList.Add(int.Parse(tokens[5]));
			m_AttrValueList.Add(int.Parse(tokens[6]));
			m_AttrIDList.Add(int.Parse(tokens[7]));
			m_AttrValueList.Add(int.Parse(tokens[8]));
			m_Max = int.Parse(tokens[9]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	public class Tab_DestinyBloodItemProvider : DataInstance<Tab_DestinyBloodItem>
	{
	}
}
