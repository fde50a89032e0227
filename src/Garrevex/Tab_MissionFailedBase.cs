/*
 * Holds a mission's failure setup: a count from column 1 and ten condition ids from columns 2 to
 * 11. Load parses them eagerly, or in delayed mode Init parses them on the first read of
 * FailedCount or FailedIDList.
 */
namespace Garrevex
{
	using System;
	using System.Collections.Generic;

	public class Tab_MissionFailedBase : IDataUnit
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

		/// <summary>
		/// Read independently of the list, which holds ten entries whatever this count says;
		/// nothing in this class trims the list to the count.
		/// </summary>
		private int m_FailedCount;
		public int FailedCount
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_FailedCount;
			}

			set
			{
				m_FailedCount = value;
			}
		}

		private List<int> m_FailedIDList = new List<int>();
		public List<int> FailedIDList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_FailedIDList;
			}

			set
			{
				m_FailedIDList = value;
			}
		}

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] s = dataRow.Split('\t');
			this.m_Id = int.Parse(s[0]);//id
			this.m_FailedCount = int.Parse(s[1]);//失败条件数量
			// Columns 2 through 11 are appended in order, so list index i comes from column i+2;
			// an unused slot still needs a numeric cell, or int.Parse throws.
			this.m_FailedIDList.Add(int.Parse(s[2]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[3]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[4]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[5]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[6]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[7]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[8]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[9]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[10]));//失败条件
			this.m_FailedIDList.Add(int.Parse(s[11]));//失败条件
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			// Appends to whatever list m_FailedIDList currently holds rather than creating a new
			// one.
			string[] s = dataRow.Split('\t');
			this.m_FailedCount = int.Parse(s[1]);
			this.m_FailedIDList.Add(int.Parse(s[2]));
			this.m_FailedIDList.Add(int.Parse(s[3]));
			this.m_FailedIDList.Add(int.Parse(s[4]));
			this.m_FailedIDList.Add(int.Parse(s[5]));
			this.m_FailedIDList.Add(int.Parse(s[6]));
			this.m_FailedIDList.Add(int.Parse(s[7]));
			this.m_FailedIDList.Add(int.Parse(s[8]));
			this.m_FailedIDList.Add(int.Parse(s[9]));
			this.m_FailedIDList.Add(int.Parse(s[10]));
			this.m_FailedIDList.Add(int.Parse(s[11]));
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionFailedBaseProvider : DataInstance<Tab_MissionFailedBase>
	{
	}
}
