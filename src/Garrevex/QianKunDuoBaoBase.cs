/*
 * Parses 26-column tab-separated rows into records with three time values, a level limit, an
 * integral value, a history cap, six reward item/count pairs, six weights and a MenPai value. Load
 * reads the ID from column 0 and either parses the rest at once or, with DataProvider.IsDelayLoad
 * on, keeps the row until the first non-ID property read. That read calls Init, which fills the
 * same fields from column 1 and clears the row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_QianKunDuoBaoBase : IDataUnit
	{
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Layout: 0 ID, 1 ActStartTime, 2 ActIntegralEndTime, 3 ActEndTime, 4 LimitLevel, 5
		/// Integral, 6 HisRecordMaxNum, 7–18 reward item/count pairs, 19–24 WeightList, 25 MenPai.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_ID = int.Parse(datas[index++]);
			m_ActStartTime = int.Parse(datas[index++]);
			m_ActIntegralEndTime = int.Parse(datas[index++]);
			m_ActEndTime = int.Parse(datas[index++]);
			m_LimitLevel = int.Parse(datas[index++]);
			m_Integral = int.Parse(datas[index++]);
			m_HisRecordMaxNum = int.Parse(datas[index++]);
			// Item and count cells alternate, so pair k reads the item from column 7+2k and the
			// count from column 8+2k. For example, RewItemListList[2] comes from column 11 and
			// RewItemNumList[2] from column 12.
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			// Six weights follow the pairs in columns 19–24, the same count as the reward entries.
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			// MenPai is the final cell read, column 25; a shorter row throws
			// IndexOutOfRangeException before mIsInit is set.
			m_MenPai = int.Parse(datas[index++]);

			mIsInit = true;
		}

		public int ID
		{
		    get
		    {
			    return this.m_ID;
		    }

		    set
		    {
			    this.m_ID = value;
		    }
		}
		public int ActStartTime
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_ActStartTime;
		    }

		    set
		    {
			    this.m_ActStartTime = value;
		    }
		}
		public int ActIntegralEndTime
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_ActIntegralEndTime;
		    }

		    set
		    {
			    this.m_ActIntegralEndTime = value;
		    }
		}
		public int ActEndTime
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_ActEndTime;
		    }

		    set
		    {
			    this.m_ActEndTime = value;
		    }
		}
		public int LimitLevel
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_LimitLevel;
		    }

		    set
		    {
			    this.m_LimitLevel = value;
		    }
		}
		public int Integral
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_Integral;
		    }

		    set
		    {
			    this.m_Integral = value;
		    }
		}
		public int HisRecordMaxNum
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_HisRecordMaxNum;
		    }

		    set
		    {
			    this.m_HisRecordMaxNum = value;
		    }
		}
		/// <summary>
		/// Returns the stored list, so changes made by callers persist in the record.
		/// </summary>
		public List<int> RewItemListList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_RewItemListList;
		    }

		    set
		    {
			    this.m_RewItemListList = value;
		    }
		}
		public List<int> RewItemNumList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_RewItemNumList;
		    }

		    set
		    {
			    this.m_RewItemNumList = value;
		    }
		}
		public List<int> WeightList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_WeightList;
		    }

		    set
		    {
			    this.m_WeightList = value;
		    }
		}
		public int MenPai
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_MenPai;
		    }

		    set
		    {
			    this.m_MenPai = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			m_ActStartTime = int.Parse(datas[index++]);
			m_ActIntegralEndTime = int.Parse(datas[index++]);
			m_ActEndTime = int.Parse(datas[index++]);
			m_LimitLevel = int.Parse(datas[index++]);
			m_Integral = int.Parse(datas[index++]);
			m_HisRecordMaxNum = int.Parse(datas[index++]);
			// Uses the same interleaved order as Load. Swapping an item and a count line here
			// would make deferred rows disagree with eagerly loaded ones.
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_RewItemListList.Add(int.Parse(datas[index++]));
			m_RewItemNumList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_WeightList.Add(int.Parse(datas[index++]));
			m_MenPai = int.Parse(datas[index++]);
			mIsInit = true;
			dataRow = string.Empty;
		}

	    private int m_ID;
	    private int m_ActStartTime;
	    private int m_ActIntegralEndTime;
	    private int m_ActEndTime;
	    private int m_LimitLevel;
	    private int m_Integral;
	    private int m_HisRecordMaxNum;
	    private List<int> m_RewItemListList = new List<int>();
	    private List<int> m_RewItemNumList = new List<int>();
	    private List<int> m_WeightList = new List<int>();
	    private int m_MenPai;

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		
	}

	public class Tab_QianKunDuoBaoBaseProvider : DataInstance<Tab_QianKunDuoBaoBase>
	{
	}
}
