/*
 * Holds one row of a tab-separated table: ID, CrossWorldLv, StarType, Power, MonsterLv and
 * CopyScene in columns 0 to 5, then three special attribute pairs in columns 6 to 11.
 * SpecialAttrList[i] pairs with SpecialAttrNumList[i]. Load parses all columns at once, or with
 * DataProvider.IsDelayLoad only the ID. In that case Init runs on the first read of any other
 * property.
 */
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_StarCraftFight : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			set
			{
				m_ID = value;
			}
			get
			{
				return m_ID;
			}
		}

		private int m_CrossWorldLv;
		public int CrossWorldLv
		{
			set
			{
				m_CrossWorldLv = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CrossWorldLv;
			}
		}

		private int m_StarType;
		public int StarType
		{
			set
			{
				m_StarType = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StarType;
			}
		}

		/// <summary>
		/// Power is kept as the raw cell text and is not parsed as a number, so any content is
		/// accepted.
		/// </summary>
		private string m_Power;
		public string Power
		{
			set
			{
				m_Power = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Power;
			}
		}

		private int m_MonsterLv;
		public int MonsterLv
		{
			set
			{
				m_MonsterLv = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MonsterLv;
			}
		}

		private int m_CopyScene;
		public int CopyScene
		{
			set
			{
				m_CopyScene = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CopyScene;
			}
		}

		/// <summary>
		/// Getters return the list itself; callers that change it change the row's data.
		/// </summary>
		private List<int> m_SpecialAttrList = new List<int>();
		public List<int> SpecialAttrList
		{
			set
			{
				m_SpecialAttrList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SpecialAttrList;
			}
		}

		private List<int> m_SpecialAttrNumList = new List<int>();
		public List<int> SpecialAttrNumList
		{
			set
			{
				m_SpecialAttrNumList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SpecialAttrNumList;
			}
		}

		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] data = dataRow.Split('\t');
			m_ID = int.Parse(data[0]);
			m_CrossWorldLv = int.Parse(data[1]);
			m_StarType = int.Parse(data[2]);
			m_Power = data[3];
			m_MonsterLv = int.Parse(data[4]);
			m_CopyScene = int.Parse(data[5]);
			// Pair i reads columns 6+2i and 7+2i, so pair 1 uses columns 8 and 9; a row needs
			// twelve columns.
			m_SpecialAttrList.Add(int.Parse(data[6]));
			m_SpecialAttrNumList.Add(int.Parse(data[7]));
			m_SpecialAttrList.Add(int.Parse(data[8]));
			m_SpecialAttrNumList.Add(int.Parse(data[9]));
			m_SpecialAttrList.Add(int.Parse(data[10]));
			m_SpecialAttrNumList.Add(int.Parse(data[11]));
			mIsInit = true;
		}
		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_CrossWorldLv = int.Parse(data[1]);
			m_StarType = int.Parse(data[2]);
			m_Power = data[3];
			m_MonsterLv = int.Parse(data[4]);
			m_CopyScene = int.Parse(data[5]);
			m_SpecialAttrList.Add(int.Parse(data[6]));
			m_SpecialAttrNumList.Add(int.Parse(data[7]));
			m_SpecialAttrList.Add(int.Parse(data[8]));
			m_SpecialAttrNumList.Add(int.Parse(data[9]));
			m_SpecialAttrList.Add(int.Parse(data[10]));
			m_SpecialAttrNumList.Add(int.Parse(data[11]));
			this.mIsInit = true;
			// The kept row is discarded once parsed; the mIsInit flag stops Init from running on
			// it again.
			this.dataRow = string.Empty;
		}
	}
}
