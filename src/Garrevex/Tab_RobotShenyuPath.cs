/*
 * Holds one five-column tab-separated row: an ID and two X/Z coordinate pairs. Load parses the ID
 * at once and, unless DataProvider.IsDelayLoad defers it, the four coordinates too. Deferred rows
 * parse the coordinates in Init on the first read of either list.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RobotShenyuPath : IDataUnit
	{
		private int m_ID;
		/// <summary>
		///唯一序列id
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

		/// <summary>
		/// PositionXList[i] and PositionZList[i] form point i: columns 1 and 2 give point 0, and
		/// columns 3 and 4 give point 1. For example, the row 7 1.5 2 3.5 4 yields points (1.5, 2)
		/// and (3.5, 4).
		/// </summary>
		private List<float> m_PositionXList = new List<float>();
		/// <summary>
		///位置X
		/// </summary>
		public List<float> PositionXList
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PositionXList;
			}
            set
            {
                m_PositionXList = value;
            }
		}

		private List<float> m_PositionZList = new List<float>();
		/// <summary>
		///位置Z
		/// </summary>
		public List<float> PositionZList
		{
			get
			{
			    if (!mIsInit)
			    {
			       Init();
			    }
				return m_PositionZList;
			}
            set
            {
                m_PositionZList = value;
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
			// Points are added in column order, so index 0 is the first point.
			this.m_PositionXList.Add(float.Parse(cols[1], CultureInfo.InvariantCulture));
			this.m_PositionZList.Add(float.Parse(cols[2], CultureInfo.InvariantCulture));
			this.m_PositionXList.Add(float.Parse(cols[3], CultureInfo.InvariantCulture));
			this.m_PositionZList.Add(float.Parse(cols[4], CultureInfo.InvariantCulture));
				
			mIsInit = true;
		}

		public int GetId()
		{
		    return ID;
		}

		private void Init()
		{
			// Uses the invariant culture, so a dot is the decimal separator whatever the machine
			// culture.
			string[] cols = dataRow.Split('\t');

			this.m_PositionXList.Add(float.Parse(cols[1], CultureInfo.InvariantCulture));
			this.m_PositionZList.Add(float.Parse(cols[2], CultureInfo.InvariantCulture));
			this.m_PositionXList.Add(float.Parse(cols[3], CultureInfo.InvariantCulture));
			this.m_PositionZList.Add(float.Parse(cols[4], CultureInfo.InvariantCulture));
			
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
