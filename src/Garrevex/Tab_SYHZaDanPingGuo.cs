/*
 * Parses one tab-separated row of nineteen columns into scalar fields and three parallel lists.
 * Columns 5 to 16 form four consecutive triples. Each triple adds one entry to qualityList, one to
 * weightList and one to rewardList, so entry k of all three lists comes from the same triple. Load
 * reads the id at once; with DataProvider.IsDelayLoad it keeps the row, and the first getter other
 * than id calls Init to parse the rest. Both paths repeat the same column layout, so a change to
 * one must be mirrored in the other.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	public class Tab_SYHZaDanPingGuo : IDataUnit
	{
		private int m_id;
		private int m_type;
		private int m_group;
		private int m_WorldLvMin;
		private int m_WorldLvMax;
		/// <summary>
		/// The three lists start empty and are filled by Add, so after one parse each holds four
		/// entries. Assigning a list through its setter replaces that list entirely.
		/// </summary>
		private List<int> m_qualityList = new List<int>();
		private List<int> m_weightList = new List<int>();
		private List<int> m_rewardList = new List<int>();
		private int m_showRate;
		private int m_rewardShow;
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
		public List<int> qualityList
		{
			set { m_qualityList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_qualityList; 
			}
		}
		public List<int> weightList
		{
			set { m_weightList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_weightList; 
			}
		}
		public List<int> rewardList
		{
			set { m_rewardList = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_rewardList; 
			}
		}
		public int showRate
		{
			set { m_showRate = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_showRate; 
			}
		}
		public int rewardShow
		{
			set { m_rewardShow = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_rewardShow; 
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
			// Triple k sits at columns 5+3k, 6+3k and 7+3k; for k = 2 that is columns 11, 12 and
			// 13.
			m_qualityList.Add(int.Parse(temp[5]));
			m_weightList.Add(int.Parse(temp[6]));
			m_rewardList.Add(int.Parse(temp[7]));
			m_qualityList.Add(int.Parse(temp[8]));
			m_weightList.Add(int.Parse(temp[9]));
			m_rewardList.Add(int.Parse(temp[10]));
			m_qualityList.Add(int.Parse(temp[11]));
			m_weightList.Add(int.Parse(temp[12]));
			m_rewardList.Add(int.Parse(temp[13]));
			m_qualityList.Add(int.Parse(temp[14]));
			m_weightList.Add(int.Parse(temp[15]));
			m_rewardList.Add(int.Parse(temp[16]));
			// The two trailing columns follow the last triple, so the row needs at least nineteen
			// fields.
			m_showRate =int.Parse(temp[17]);
			m_rewardShow =int.Parse(temp[18]);
			mIsInit = true;
		}
		public int GetId()
		{
			return id;
		}
		
		private void Init()
		{
			var temp = this.dataRow.Split('\t');
			m_type =int.Parse(temp[1]);
			m_group =int.Parse(temp[2]);
			m_WorldLvMin =int.Parse(temp[3]);
			m_WorldLvMax =int.Parse(temp[4]);
			// Add appends, so the lists must still be empty here for their entries to line up with
			// triples 0 to 3.
			m_qualityList.Add(int.Parse(temp[5]));
			m_weightList.Add(int.Parse(temp[6]));
			m_rewardList.Add(int.Parse(temp[7]));
			m_qualityList.Add(int.Parse(temp[8]));
			m_weightList.Add(int.Parse(temp[9]));
			m_rewardList.Add(int.Parse(temp[10]));
			m_qualityList.Add(int.Parse(temp[11]));
			m_weightList.Add(int.Parse(temp[12]));
			m_rewardList.Add(int.Parse(temp[13]));
			m_qualityList.Add(int.Parse(temp[14]));
			m_weightList.Add(int.Parse(temp[15]));
			m_rewardList.Add(int.Parse(temp[16]));
			m_showRate =int.Parse(temp[17]);
			m_rewardShow =int.Parse(temp[18]);
			mIsInit = true;
			this.dataRow = string.Empty;
		}
		
		private string dataRow = string.Empty;
	}
	
	public partial class Tab_SYHZaDanPingGuoProvider: DataInstance<Tab_SYHZaDanPingGuo> 
	{
		
	}
}
