/*
 * Parses one tab-separated row into an ID and four integer fields. Load reads column 0 at once. In
 * DataProvider.IsDelayLoad mode Load stores the row, and the first call to a getter other than ID
 * runs Init, which parses columns 1 to 4 and drops the stored text. In eager mode Load parses all
 * five columns and marks the instance initialised, so the getters never call Init.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_SYHYuanBaoInvestType : IDataUnit
	{
		private int m_ID;
		private int m_MoneyNum;
		private int m_MoneyConsum;
		private int m_Type;
		private int m_RMBID;
		private bool mIsInit;
		
		public int ID
		{
			set { m_ID = value; }
			get { return m_ID;  }
		}
		public int MoneyNum
		{
			set { m_MoneyNum = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_MoneyNum; 
			}
		}
		public int MoneyConsum
		{
			set { m_MoneyConsum = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_MoneyConsum; 
			}
		}
		public int Type
		{
			set { m_Type = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_Type; 
			}
		}
		public int RMBID
		{
			set { m_RMBID = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_RMBID; 
			}
		}
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID =int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// The row needs at least five tab-separated fields; any extra fields are ignored.
			var temp = dataRow.Split('\t');
			m_ID =int.Parse(temp[0]);
			m_MoneyNum =int.Parse(temp[1]);
			m_MoneyConsum =int.Parse(temp[2]);
			m_Type =int.Parse(temp[3]);
			m_RMBID =int.Parse(temp[4]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private void Init()
		{
			var temp = this.dataRow.Split('\t');
			m_MoneyNum =int.Parse(temp[1]);
			m_MoneyConsum =int.Parse(temp[2]);
			m_Type =int.Parse(temp[3]);
			m_RMBID =int.Parse(temp[4]);
			mIsInit = true;
			// Emptying the row releases it, and mIsInit now keeps the getters from calling Init
			// again.
			this.dataRow = string.Empty;
		}
		
		private string dataRow = string.Empty;
	}
	
	public partial class Tab_SYHYuanBaoInvestTypeProvider: DataInstance<Tab_SYHYuanBaoInvestType> 
	{
		
	}
}
