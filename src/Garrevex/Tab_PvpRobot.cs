/*
 * Holds one tab-separated row with an ID, a name, a DataID and a weight, in that column order.
 * Load parses the ID immediately. Under DataProvider.IsDelayLoad the rest stays as raw text until
 * a Name, DataID or Weight getter first calls Init, which parses columns 1 to 3, marks the row
 * initialized and drops the stored text.
 */
using System;

namespace Garrevex
{
	public class Tab_PvpRobot : IDataUnit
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

		private string m_Name;
		/// <summary>
		///机器人名字
		/// </summary>
		public string Name
		{
			get
			{
			    if (!mIsInit)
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

		private int m_DataID;
		/// <summary>
		///创建角色使用数据库
		/// </summary>
		public int DataID
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_DataID;
			}
            set
            {
                m_DataID = value;
            }
		}

		private int m_Weight;
		/// <summary>
		///被匹配到的权重
		/// </summary>
		public int Weight
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_Weight;
			}
            set
            {
                m_Weight = value;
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
                // Only the text before the first tab is parsed, so the ID is ready for lookups
                // without splitting the row. A row with no tab makes IndexOf return -1, and
                // Substring then throws.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] cols = dataRow.Split('\t');

            this.m_ID = int.Parse(cols[0]);
			this.m_Name = cols[1];
			this.m_DataID = int.Parse(cols[2]);
			this.m_Weight = int.Parse(cols[3]);
				
			mIsInit = true;
		}

		public int GetId()
		{
		    return ID;
		}

		private void Init()
		{
			string[] cols = dataRow.Split('\t');

			this.m_Name = cols[1];
			this.m_DataID = int.Parse(cols[2]);
			this.m_Weight = int.Parse(cols[3]);
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
