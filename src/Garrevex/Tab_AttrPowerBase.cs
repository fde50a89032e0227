/*
 * Holds one row of a six-column tab-separated table: an ID, a float ratio, two integer codes, a
 * boolean flag and an initial value. Load parses everything at once or, when
 * DataProvider.IsDelayLoad is set, keeps the row and parses only the ID. Init then runs on the
 * first read of any other property.
 */
using UnityEngine;
using System.Globalization;

namespace Garrevex
{
	public class Tab_AttrPowerBase : IDataUnit
	{
		/// <summary>
		/// Returns the static Instance of DataInstance&lt;Tab_AttrPowerBase&gt;, so callers can
		/// reach it through this row type.
		/// </summary>
		public static DataInstance<Tab_AttrPowerBase> Instance
		{
			get { return DataInstance<Tab_AttrPowerBase>.Instance; }
		}

		private int m_ID;
		private float m_Ratio;
		private int m_Model;
		private bool m_IsBasePercentAdd;
		private int m_PowerType;
		private int m_InitialValue;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
		#region 基本属性
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		#endregion
		#region 基本属性
		public float Ratio
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Ratio;
			}
			set
			{
				m_Ratio = value;
			}
		}
		#endregion
		#region 基本属性
		public int Model
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_Model;
			}
			set
			{
				m_Model = value;
			}
		}
		#endregion
		#region 基本属性
		public bool IsBasePercentAdd
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_IsBasePercentAdd;
			}
			set
			{
				m_IsBasePercentAdd = value;
			}
		}
		#endregion
		#region 基本属性
		public int PowerType
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_PowerType;
			}
			set
			{
				m_PowerType = value;
			}
		}
		#endregion
		#region 基本属性
		public int InitialValue
		{
			get
			{
				if (!mIsInit) Init();
				return this.m_InitialValue;
			}
			set
			{
				m_InitialValue = value;
			}
		}
		#endregion

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				// Keeps the row for Init and parses only the text before the first tab; a row with
				// no tab makes Substring throw.
				this.dataRow = dataRow;
				//读取ID
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            string[] values = dataRow.Split('\t');
            this.m_ID = int.Parse(values[0]);
            // InvariantCulture keeps the period as the decimal separator, so "0.5" reads as 0.5 in
            // any locale.
            this.m_Ratio = float.Parse(values[1], CultureInfo.InvariantCulture);
            this.m_Model = int.Parse(values[2]);
            // Case-insensitive match on TRUE: "true" and "True" give true, while "1", "yes" or an
            // empty cell give false without throwing.
            this.m_IsBasePercentAdd = values[3].ToUpper().Equals("TRUE");
            this.m_PowerType = int.Parse(values[4]);
            this.m_InitialValue = int.Parse(values[5]);

            mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}


		/// <summary>
		/// 惰性加载初始化函数
		/// </summary>
		private void Init()
		{
			// Mirrors Load's immediate path from column 1 onward, using the same culture and
			// boolean rules.
			string[] values = dataRow.Split('\t');
			this.m_Ratio = float.Parse(values[1], CultureInfo.InvariantCulture);
			this.m_Model = int.Parse(values[2]);
			this.m_IsBasePercentAdd = values[3].ToUpper().Equals("TRUE");
			this.m_PowerType = int.Parse(values[4]);
			this.m_InitialValue = int.Parse(values[5]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
