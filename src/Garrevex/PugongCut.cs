/*
 * Parses four-column tab-separated rows into an Id and three float step times. The row is parsed
 * eagerly, or deferred to Init when DataProvider.IsDelayLoad is on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
	public class Tab_PugongCut : IDataUnit
	{
		public int GetId()
		{
			return Id;
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			var datas = dataRow.Split('\t');

			int index = 0;

			m_Id = int.Parse(datas[index++]);
			// float.Parse uses the invariant culture, so under a culture whose decimal mark is a comma,
			// a cell like "0.5" still parses to the same value.
			m_StepTimeList.Add(float.Parse(datas[index++], CultureInfo.InvariantCulture));
			m_StepTimeList.Add(float.Parse(datas[index++], CultureInfo.InvariantCulture));
			m_StepTimeList.Add(float.Parse(datas[index++], CultureInfo.InvariantCulture));

			mIsInit = true;
		}

		public int Id
		{
		    get
		    {
			    return this.m_Id;
		    }

		    set
		    {
			    this.m_Id = value;
		    }
		}
		/// <summary>
		/// Holds three entries, taken from columns 1 to 3 in order. Each parse appends to the same
		/// list.
		/// </summary>
		public List<float> StepTimeList
		{
		    get
		    {
			    if (!mIsInit)
			    {
				    Init();
			    }
			    return this.m_StepTimeList;
		    }

		    set
		    {
			    this.m_StepTimeList = value;
		    }
		}

		private void Init()
		{
			var datas = dataRow.Split('\t');

			int index = 1;

			// Init also parses with the invariant culture, so deferred and eager loading give the
			// same floats.
			m_StepTimeList.Add(float.Parse(datas[index++], CultureInfo.InvariantCulture));
			m_StepTimeList.Add(float.Parse(datas[index++], CultureInfo.InvariantCulture));
			m_StepTimeList.Add(float.Parse(datas[index++], CultureInfo.InvariantCulture));
			mIsInit = true;
			dataRow = string.Empty;
		}

	    private int m_Id;
	    private List<float> m_StepTimeList = new List<float>();

		private string dataRow = string.Empty;
		private bool mIsInit = false;
		
	}

	public class Tab_PugongCutProvider : DataInstance<Tab_PugongCut>
	{
	}
}
