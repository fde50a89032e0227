/*
 * Holds one row of a 10-column tab-separated table. Under DataProvider.IsDelayLoad, Load parses
 * only the leading Id and keeps the row for Init, which any other property getter runs on its
 * first read; otherwise Load parses all columns at once. Init clears the stored row once it has
 * parsed it.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_teQuanGain : IDataUnit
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
		/// Holds three entries from columns 2 to 4.
		/// </summary>
		private List<int> m_teQuanIdList = new List<int>();
		public List<int> teQuanIdList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_teQuanIdList;
			} 
			set
			{
				m_teQuanIdList = value;
			}
		}
		private int m_cd;
		public int cd
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_cd;
			}
			set
			{
				m_cd = value;
			}
		}

		private int m_related;
		public int related
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_related;
			}
			set
			{
				m_related = value;
			}
		}

		/// <summary>
		/// Holds two entries from columns 7 and 8, read after cd and related in columns 5 and 6.
		/// </summary>
		private List<int> m_advanceRmbIdList = new List<int>();
		public List<int> advanceRmbIdList{ 
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_advanceRmbIdList;
			} 
			set
			{
				m_advanceRmbIdList = value;
			}
		}
		private int m_StrDictionaryID;
		public int StrDictionaryID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_StrDictionaryID;
			}
			set
			{
				m_StrDictionaryID = value;
			}
		}

		/// <summary>
		/// A row with no tab makes the Id substring throw. With fewer than 10 fields, the first
		/// missing column throws IndexOutOfRangeException.
		/// </summary>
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
			m_teQuanIdList.Add(Int32.Parse(resArray[2]));
			m_teQuanIdList.Add(Int32.Parse(resArray[3]));
			m_teQuanIdList.Add(Int32.Parse(resArray[4]));
			m_cd = Int32.Parse(resArray[5]);
			m_related = Int32.Parse(resArray[6]);
			m_advanceRmbIdList.Add(Int32.Parse(resArray[7]));
			m_advanceRmbIdList.Add(Int32.Parse(resArray[8]));
			m_StrDictionaryID = Int32.Parse(resArray[9]);
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Skips column 0 because Load set the Id. If a parse throws, mIsInit stays false and
		/// dataRow is kept, so the next getter retries.
		/// </summary>
		private void Init()
		{
			string[] resArray = dataRow.Split('\t');
			m_Name = resArray[1];
			m_teQuanIdList.Add(Int32.Parse(resArray[2]));
			m_teQuanIdList.Add(Int32.Parse(resArray[3]));
			m_teQuanIdList.Add(Int32.Parse(resArray[4]));
			m_cd = Int32.Parse(resArray[5]);
			m_related = Int32.Parse(resArray[6]);
			m_advanceRmbIdList.Add(Int32.Parse(resArray[7]));
			m_advanceRmbIdList.Add(Int32.Parse(resArray[8]));
			m_StrDictionaryID = Int32.Parse(resArray[9]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	
	public class Tab_teQuanGainProvider :  DataInstance<Tab_teQuanGain>
	{
	}
}
