/*
 * Holds one tab-separated row of three columns: an integer id, then total and delay times parsed
 * as invariant-culture floats. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw text and parses only the id. In that case the
 * first read of TotalTime or DelayTime calls Init, which parses the stored row, sets mIsInit so it
 * never runs again, and drops the text.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_SkillCamAnim:IDataUnit
    {


		private int m_Id;
		public int Id
		{
			get
			{ return m_Id; } 
			set { m_Id = value;}
		}

		private float m_TotalTime;
		public float TotalTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_TotalTime;
			} 
			set { m_TotalTime = value;}
		}

		private float m_DelayTime;
		public float DelayTime
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_DelayTime;
			} 
			set { m_DelayTime = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Everything before the first tab is the id; a row with no tab makes IndexOf
				// return -1 and Substring throw.
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_Id = int.Parse(splits[0]);
			m_TotalTime = float.Parse(splits[1], CultureInfo.InvariantCulture);
			m_DelayTime = float.Parse(splits[2], CultureInfo.InvariantCulture);
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return Id;
        }

		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_TotalTime = float.Parse(splits[1], CultureInfo.InvariantCulture);
			m_DelayTime = float.Parse(splits[2], CultureInfo.InvariantCulture);
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_SkillCamAnimProvider : DataInstance<Tab_SkillCamAnim>
    {

    }
}
