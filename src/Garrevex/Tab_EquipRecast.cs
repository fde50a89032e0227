/*
 * Holds one tab-separated row of nine integer columns: the Id, then item id and count pairs
 * labelled Must, Low and High, and a Gold id and count. Load parses all of them at once or, when
 * DataProvider.IsDelayLoad is set, keeps the text and parses only the Id. The first read of any
 * other property runs Init, which parses columns 1 to 8 and drops the text.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipRecast : IDataUnit
	{
		private int m_Id;
		private int m_MustItemId;
		private int m_MustItemNum;
		private int m_LowItemId;
		private int m_LowItemNum;
		private int m_HighItemId;
		private int m_HighItemNum;
		private int m_GoldId;
		private int m_GoldNum;
		/// <summary>
		/// False in delay mode until a getter other than Id triggers Init.
		/// </summary>
		private bool mIsInit;
		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; } 
		}
		public int MustItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MustItemId;
			}
			set
			{
				m_MustItemId = value;
			}
		}

		public int MustItemNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MustItemNum;
			}
			set
			{
				m_MustItemNum = value;
			}
		}

		public int LowItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LowItemId;
			}
			set
			{
				m_LowItemId = value;
			}
		}

		public int LowItemNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LowItemNum;
			}
			set
			{
				m_LowItemNum = value;
			}
		}

		public int HighItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HighItemId;
			}
			set
			{
				m_HighItemId = value;
			}
		}

		public int HighItemNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HighItemNum;
			}
			set
			{
				m_HighItemNum = value;
			}
		}

		public int GoldId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_GoldId;
			}
			set
			{
				m_GoldId = value;
			}
		}

		public int GoldNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_GoldNum;
			}
			set
			{
				m_GoldNum = value;
			}
		}

		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses the text before the first tab; a row without a tab throws from Substring.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Reads exactly columns 0 to 8; extra columns are ignored, and a row with fewer
				// than nine throws.
				string[] param = dataRow.Split('\t');
				m_Id = int.Parse(param[0]);
				m_MustItemId = int.Parse(param[1]);
				m_MustItemNum = int.Parse(param[2]);
				m_LowItemId = int.Parse(param[3]);
				m_LowItemNum = int.Parse(param[4]);
				m_HighItemId = int.Parse(param[5]);
				m_HighItemNum = int.Parse(param[6]);
				m_GoldId = int.Parse(param[7]);
				m_GoldNum = int.Parse(param[8]);
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return Id;
		}

		void Init()
		{
			// Column 0 is skipped because Load already stored the Id.
			string[] param = dataRow.Split('\t');
				m_MustItemId = int.Parse(param[1]);
				m_MustItemNum = int.Parse(param[2]);
				m_LowItemId = int.Parse(param[3]);
				m_LowItemNum = int.Parse(param[4]);
				m_HighItemId = int.Parse(param[5]);
				m_HighItemNum = int.Parse(param[6]);
				m_GoldId = int.Parse(param[7]);
				m_GoldNum = int.Parse(param[8]);
			mIsInit = true;
			// Cleared once parsed, since mIsInit prevents a second Init.
			dataRow = string.Empty;
		}
	}
}
