/*
 * Holds one failure condition: a type from column 1 and three integer parameters from columns 2 to
 * 4. Load parses them eagerly, or Init parses them lazily when DataProvider.IsDelayLoad is set.
 */
namespace Garrevex
{
	using System;
	using System.Collections.Generic;

	public class Tab_MissionFailedCondition : IDataUnit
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

		private int m_Type;
		public int Type
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_Type;
			}

			set
			{
				m_Type = value;
			}
		}

		private List<int> m_ParamList = new List<int>();
		public List<int> ParamList
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_ParamList;
			}

			set
			{
				m_ParamList = value;
			}
		}

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// A row without a tab makes IndexOf return -1 and Substring throw
				// ArgumentOutOfRangeException.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			string[] s = dataRow.Split('\t');
			this.m_Id = int.Parse(s[0]);//id
			this.m_Type = int.Parse(s[1]);//触发类型
			// ParamList indexes 0, 1 and 2 map to columns 2, 3 and 4, so the row "5\t2\t10\t0\t0"
			// gives Type 2 and ParamList [10,0,0].
			this.m_ParamList.Add(int.Parse(s[2]));//参数
			this.m_ParamList.Add(int.Parse(s[3]));//参数
			this.m_ParamList.Add(int.Parse(s[4]));//参数
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			string[] s = dataRow.Split('\t');
			this.m_Type = int.Parse(s[1]);
			this.m_ParamList.Add(int.Parse(s[2]));
			this.m_ParamList.Add(int.Parse(s[3]));
			this.m_ParamList.Add(int.Parse(s[4]));
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionFailedConditionProvider : DataInstance<Tab_MissionFailedCondition>
	{
	}
}
