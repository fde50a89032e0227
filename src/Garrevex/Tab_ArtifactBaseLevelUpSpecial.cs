/*
 * Holds one row of a tab-separated table with an ID, a long experience value and three attribute
 * ID/value pairs. The row is parsed at load or, under DataProvider.IsDelayLoad, through Init on
 * the first read of a non-ID property.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ArtifactBaseLevelUpSpecial : IDataUnit
	{
		private int m_Id;
		/// <summary>
		/// Read with long.Parse from column 1, so it may exceed the int range.
		/// </summary>
		private long m_Exp;
		/// <summary>
		/// Pair i comes from columns 2 + 2i and 3 + 2i for i = 0 to 2, so each list holds three
		/// entries after one parse.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private string dataRow = string.Empty;
		private bool mIsInit = false;
		#region 基本属性
		public int Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
		#endregion
		#region 基本属性
		public long Exp
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Exp;
			}
			set
			{
				m_Exp = value;
			}
		}
		#endregion
		public List<int> AttrIdList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_AttrIdList;
			}
			set
			{
				m_AttrIdList = value;
			}
		}
		public List<int> AttrValueList
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_AttrValueList;
			}
			set
			{
				m_AttrValueList = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				// Only the text before the first tab is parsed into m_Id here; Init reads columns
				// 1 to 7 later.
				this.dataRow = dataRow;
				//读取ID
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            string[] values = dataRow.Split('\t');
            this.m_Id = int.Parse(values[0]);
            this.m_Exp = long.Parse(values[1]);
            m_AttrIdList.Add(int.Parse(values[2]));
            m_AttrValueList.Add(int.Parse(values[3]));
            m_AttrIdList.Add(int.Parse(values[4]));
            m_AttrValueList.Add(int.Parse(values[5]));
            m_AttrIdList.Add(int.Parse(values[6]));
            m_AttrValueList.Add(int.Parse(values[7]));

            mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}


		/// <summary>
		/// 惰性加载初始化函数
		/// </summary>
		private void Init()
		{
			// Needs the row stored by Load's delayed path; with an empty dataRow, values[1] throws
			// IndexOutOfRangeException.
			string[] values = dataRow.Split('\t');
			this.m_Exp = long.Parse(values[1]);
			m_AttrIdList.Add(int.Parse(values[2]));
			m_AttrValueList.Add(int.Parse(values[3]));
			m_AttrIdList.Add(int.Parse(values[4]));
			m_AttrValueList.Add(int.Parse(values[5]));
			m_AttrIdList.Add(int.Parse(values[6]));
			m_AttrValueList.Add(int.Parse(values[7]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
