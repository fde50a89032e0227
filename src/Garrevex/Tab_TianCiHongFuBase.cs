/*
 * Holds one row of a 25-column tab-separated table: two integers, two strings and two lists of ten
 * integers each. When DataProvider.IsDelayLoad is set, Load parses only the leading ID and stores
 * the row; otherwise it parses all columns. The other properties call Init on their first read to
 * parse columns 1 to 24, and the stored row is then emptied. A setter used before that first read
 * is overwritten by Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_TianCiHongFuBase : IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// Reading ID never calls Init, so the ID is available right after a delayed Load.
		/// </summary>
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
		private string dataRow = string.Empty;
		private bool mIsInit;
		
		/// <summary>
		/// Holds ten values from columns 5 to 14. Entry i lines up with ContinueTimeList entry i
		/// from column 15 + i; for example, i = 3 reads columns 8 and 18.
		/// </summary>
		public List<int> ShowTimeList { 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ShowTimeList;
			} 
			set
			{
				m_ShowTimeList = value;
			}
		}
		
		private int m_actType;
		public int actType
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_actType;
			}
			set
			{
				m_actType = value;
			}
		}

		private int m_MaxNum;
		public int MaxNum
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MaxNum;
			}
			set
			{
				m_MaxNum = value;
			}
		}

		private string m_BeiJing;
		public string BeiJing
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_BeiJing;
			}
			set
			{
				m_BeiJing = value;
			}
		}

		private string m_TitleDesc;
		public string TitleDesc
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_TitleDesc;
			}
			set
			{
				m_TitleDesc = value;
			}
		}

		public List<int> ContinueTimeList { 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ContinueTimeList;
			} 
			set
			{
				m_ContinueTimeList = value;
			}
		}
		
		/// <summary>
		/// On the delayed path only the text before the first tab is parsed, and a row without a
		/// tab throws there. On the full path, a row with fewer than 25 fields throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] resArray = dataRow.Split('\t');
			m_ID = Int32.Parse(resArray[0]);
			m_actType = Int32.Parse(resArray[1]);
			m_MaxNum = Int32.Parse(resArray[2]);
			m_BeiJing = resArray[3];
			m_TitleDesc = resArray[4];
			m_ShowTimeList.Add(Int32.Parse(resArray[5]));
			m_ShowTimeList.Add(Int32.Parse(resArray[6]));
			m_ShowTimeList.Add(Int32.Parse(resArray[7]));
			m_ShowTimeList.Add(Int32.Parse(resArray[8]));
			m_ShowTimeList.Add(Int32.Parse(resArray[9]));
			m_ShowTimeList.Add(Int32.Parse(resArray[10]));
			m_ShowTimeList.Add(Int32.Parse(resArray[11]));
			m_ShowTimeList.Add(Int32.Parse(resArray[12]));
			m_ShowTimeList.Add(Int32.Parse(resArray[13]));
			m_ShowTimeList.Add(Int32.Parse(resArray[14]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[15]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[16]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[17]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[18]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[19]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[20]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[21]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[22]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[23]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[24]));
			mIsInit = true;
		}

		/// <summary>
		/// Declared after Load but initialised before any constructor body runs, so Load and Init
		/// can append to these lists straight away.
		/// </summary>
		private List<int> m_ShowTimeList = new List<int>();

		private List<int> m_ContinueTimeList = new List<int>();
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Skips column 0 because Load set the ID. If a parse fails, mIsInit stays false and
		/// dataRow is kept, so the next getter retries.
		/// </summary>
		private void Init()
		{
			string[] resArray = dataRow.Split('\t');
			m_actType = Int32.Parse(resArray[1]);
			m_MaxNum = Int32.Parse(resArray[2]);
			m_BeiJing = resArray[3];
			m_TitleDesc = resArray[4];
			m_ShowTimeList.Add(Int32.Parse(resArray[5]));
			m_ShowTimeList.Add(Int32.Parse(resArray[6]));
			m_ShowTimeList.Add(Int32.Parse(resArray[7]));
			m_ShowTimeList.Add(Int32.Parse(resArray[8]));
			m_ShowTimeList.Add(Int32.Parse(resArray[9]));
			m_ShowTimeList.Add(Int32.Parse(resArray[10]));
			m_ShowTimeList.Add(Int32.Parse(resArray[11]));
			m_ShowTimeList.Add(Int32.Parse(resArray[12]));
			m_ShowTimeList.Add(Int32.Parse(resArray[13]));
			m_ShowTimeList.Add(Int32.Parse(resArray[14]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[15]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[16]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[17]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[18]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[19]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[20]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[21]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[22]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[23]));
			m_ContinueTimeList.Add(Int32.Parse(resArray[24]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	
	/// <summary>
	/// Declares no members of its own, so all its behaviour comes from DataInstance.
	/// </summary>
	public class Tab_TianCiHongFuBaseProvider :  DataInstance<Tab_TianCiHongFuBase>
	{
	}
}
