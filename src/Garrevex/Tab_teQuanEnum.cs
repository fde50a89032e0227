/*
 * Holds one row of an 8-column tab-separated table: an Id, a name and three attribute pairs. Under
 * DataProvider.IsDelayLoad, Load parses only the Id and keeps the row; otherwise it parses
 * everything at once. The other properties call Init on their first read to finish the parse and
 * drop the row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_teQuanEnum : IDataUnit
	{
		private int m_Id;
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
		private string dataRow = string.Empty;
		private bool mIsInit;
		

		private string m_Name;
		public string Name
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		/// <summary>
		/// Attribute ids and values alternate in the row. Entry i of AttrIdList comes from column 2
		/// + 2i and entry i of AttrValueList from column 3 + 2i, so i = 1 reads columns 4 and 5.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		public List<int> AttrIdList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_AttrIdList;
			} 
			set
			{
				m_AttrIdList = value;
			}
		}
		private List<int> m_AttrValueList = new List<int>();
		public List<int> AttrValueList{ 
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
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] resArray = dataRow.Split('\t');
			m_Id = Int32.Parse(resArray[0]);
			m_Name = resArray[1];
			m_AttrIdList.Add(Int32.Parse(resArray[2]));
			m_AttrValueList.Add(Int32.Parse(resArray[3]));
			m_AttrIdList.Add(Int32.Parse(resArray[4]));
			m_AttrValueList.Add(Int32.Parse(resArray[5]));
			m_AttrIdList.Add(Int32.Parse(resArray[6]));
			m_AttrValueList.Add(Int32.Parse(resArray[7]));
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Skips column 0 because Load already set the Id. If a parse throws, the row is kept and
		/// the next getter tries again.
		/// </summary>
		private void Init()
		{
			string[] resArray = dataRow.Split('\t');
			m_Name = resArray[1];
			m_AttrIdList.Add(Int32.Parse(resArray[2]));
			m_AttrValueList.Add(Int32.Parse(resArray[3]));
			m_AttrIdList.Add(Int32.Parse(resArray[4]));
			m_AttrValueList.Add(Int32.Parse(resArray[5]));
			m_AttrIdList.Add(Int32.Parse(resArray[6]));
			m_AttrValueList.Add(Int32.Parse(resArray[7]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	
	public class Tab_teQuanEnumProvider :  DataInstance<Tab_teQuanEnum>
	{
	}
}
