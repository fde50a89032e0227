/*
 * Parses one tab-separated row of sixteen columns into five scalar fields and two parallel item
 * lists. Columns 6 to 15 form five pairs. Each pair appends one entry to ItemIdList and one to
 * ItemCountList, so index k in both lists comes from the same pair. Load takes the id at once.
 * Under DataProvider.IsDelayLoad it stores the row for Init to parse when any other getter is
 * first read; otherwise it parses everything and marks the instance initialised.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	public class Tab_SYHZaDanPingGuoNumReward : IDataUnit
	{
		private int m_id;
		private int m_type;
		private int m_group;
		private int m_WorldLvMin;
		private int m_WorldLvMax;
		private int m_num;
		/// <summary>
		/// Both lists start empty and are only appended to, so after one parse each holds five
		/// entries. The setters replace the whole list.
		/// </summary>
		private List<int> m_ItemIdList = new List<int>();
		private List<int> m_ItemCountList = new List<int>();
		private bool mIsInit;
		
		public int id
		{
			set { m_id = value; }
			get { return m_id;  }
		}
		public int type
		{
			set { m_type = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_type; 
			}
		}
		public int group
		{
			set { m_group = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_group; 
			}
		}
		public int WorldLvMin
		{
			set { m_WorldLvMin = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_WorldLvMin; 
			}
		}
		public int WorldLvMax
		{
			set { m_WorldLvMax = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_WorldLvMax; 
			}
		}
		public int num
		{
			set { m_num = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_num; 
			}
		}
		public List<int> ItemIdList
		{
			set { m_ItemIdList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_ItemIdList; 
			}
		}
		public List<int> ItemCountList
		{
			set { m_ItemCountList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_ItemCountList; 
			}
		}
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_id =int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			var temp = dataRow.Split('\t');
			m_id =int.Parse(temp[0]);
			m_type =int.Parse(temp[1]);
			m_group =int.Parse(temp[2]);
			m_WorldLvMin =int.Parse(temp[3]);
			m_WorldLvMax =int.Parse(temp[4]);
			m_num =int.Parse(temp[5]);
			// Pair k occupies columns 6+2k and 7+2k; for k = 4 those are columns 14 and 15, the
			// last two the row must contain.
			m_ItemIdList.Add(int.Parse(temp[6]));
			m_ItemCountList.Add(int.Parse(temp[7]));
			m_ItemIdList.Add(int.Parse(temp[8]));
			m_ItemCountList.Add(int.Parse(temp[9]));
			m_ItemIdList.Add(int.Parse(temp[10]));
			m_ItemCountList.Add(int.Parse(temp[11]));
			m_ItemIdList.Add(int.Parse(temp[12]));
			m_ItemCountList.Add(int.Parse(temp[13]));
			m_ItemIdList.Add(int.Parse(temp[14]));
			m_ItemCountList.Add(int.Parse(temp[15]));
			mIsInit = true;
		}
		public int GetId()
		{
			return id;
		}
		
		private void Init()
		{
			// Column 0 is skipped because Load already parsed the id from the same row.
			var temp = this.dataRow.Split('\t');
			m_type =int.Parse(temp[1]);
			m_group =int.Parse(temp[2]);
			m_WorldLvMin =int.Parse(temp[3]);
			m_WorldLvMax =int.Parse(temp[4]);
			m_num =int.Parse(temp[5]);
			m_ItemIdList.Add(int.Parse(temp[6]));
			m_ItemCountList.Add(int.Parse(temp[7]));
			m_ItemIdList.Add(int.Parse(temp[8]));
			m_ItemCountList.Add(int.Parse(temp[9]));
			m_ItemIdList.Add(int.Parse(temp[10]));
			m_ItemCountList.Add(int.Parse(temp[11]));
			m_ItemIdList.Add(int.Parse(temp[12]));
			m_ItemCountList.Add(int.Parse(temp[13]));
			m_ItemIdList.Add(int.Parse(temp[14]));
			m_ItemCountList.Add(int.Parse(temp[15]));
			mIsInit = true;
			// With the row emptied and mIsInit true, later getter calls return the stored fields
			// without parsing.
			this.dataRow = string.Empty;
		}
		
		private string dataRow = string.Empty;
	}
	
	public partial class Tab_SYHZaDanPingGuoNumRewardProvider: DataInstance<Tab_SYHZaDanPingGuoNumReward> 
	{
		
	}
}
