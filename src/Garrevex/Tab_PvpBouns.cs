/*
 * Holds one tab-separated table row: an ID, a shown item ID, and three item-group ID and count
 * pairs. Load always parses the ID right away. When DataProvider.IsDelayLoad is set, Load keeps
 * the raw row and leaves the other columns until a getter other than ID first runs Init; otherwise
 * it parses every column immediately. Once parsing is done, mIsInit is true and getters return the
 * cached fields. Load must run before any lazy getter, because Init on the empty default row has
 * no column 1 and throws.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_PvpBouns : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///唯一id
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

		private int m_ShowItemID;
		/// <summary>
		///展示的道具ID
		/// </summary>
		public int ShowItemID
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_ShowItemID;
			}
            set
            {
                m_ShowItemID = value;
            }
		}

		/// <summary>
		/// BonusIDList[i] pairs with BonusNumList[i], and columns 2/3, 4/5 and 6/7 each fill one
		/// slot. For example, a row ending 101 5 102 1 103 2 yields IDs [101, 102, 103] and counts
		/// [5, 1, 2].
		/// </summary>
		private List<int> m_BonusIDList = new List<int>();
		/// <summary>
		///道具组ID
		/// </summary>
		public List<int> BonusIDList
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_BonusIDList;
			}
            set
            {
                m_BonusIDList = value;
            }
		}

		private List<int> m_BonusNumList = new List<int>();
		/// <summary>
		///道具组数量
		/// </summary>
		public List<int> BonusNumList
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_BonusNumList;
			}
            set
            {
                m_BonusNumList = value;
            }
		}

		private bool mIsInit;
		private string dataRow = string.Empty;

		/// <summary>
		/// 解析一行数据，添加一行数据，没有调用初始化
		/// </summary>
		/// <param name="dataRow"></param>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] cols = dataRow.Split('\t');

            this.m_ID = int.Parse(cols[0]);
			this.m_ShowItemID = int.Parse(cols[1]);
			this.m_BonusIDList.Add(int.Parse(cols[2]));
			this.m_BonusNumList.Add(int.Parse(cols[3]));
			this.m_BonusIDList.Add(int.Parse(cols[4]));
			this.m_BonusNumList.Add(int.Parse(cols[5]));
			this.m_BonusIDList.Add(int.Parse(cols[6]));
			this.m_BonusNumList.Add(int.Parse(cols[7]));
				
			mIsInit = true;
		}

		public int GetId()
		{
		    return ID;
		}

		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_ShowItemID = int.Parse(cols[1]);
			this.m_BonusIDList.Add(int.Parse(cols[2]));
			this.m_BonusNumList.Add(int.Parse(cols[3]));
			this.m_BonusIDList.Add(int.Parse(cols[4]));
			this.m_BonusNumList.Add(int.Parse(cols[5]));
			this.m_BonusIDList.Add(int.Parse(cols[6]));
			this.m_BonusNumList.Add(int.Parse(cols[7]));
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
