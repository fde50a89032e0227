/*
 * Holds one tab-separated row of eleven columns. It matches the nine-column compound layout and
 * adds Type and EquipGrade at indices 9 and 10. Load either parses every column or, under
 * DataProvider.IsDelayLoad, keeps the raw row with only the ID parsed. Any getter other than ID
 * then calls Init on first use. The mIsInit flag is the only state that decides between the two
 * paths. Every setter writes its field directly and leaves that flag unchanged.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipCompoundTypeShenZhuang : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_FirstPage;
		private int m_SecondPage;
		private int m_Quality;
		private int m_StarNum;
		private int m_MenPai;
		private string m_EquipPoint;
		private int m_ExtraMaterial;
		private int m_Type;
		private int m_EquipGrade;
		/// <summary>
		/// Once true, getters return cached fields; only Load's eager branch and Init set it.
		/// </summary>
		private bool mIsInit;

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
			// In delayed mode, a value set before any getter has run is overwritten when that
			// getter triggers Init, because setters leave mIsInit false.
			set
			{
				m_Name = value;
			}
		}

		public int FirstPage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FirstPage;
			}
			set
			{
				m_FirstPage = value;
			}
		}

		public int SecondPage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SecondPage;
			}
			set
			{
				m_SecondPage = value;
			}
		}

		public int Quality
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Quality;
			}
			set
			{
				m_Quality = value;
			}
		}

		public int StarNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StarNum;
			}
			set
			{
				m_StarNum = value;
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
				return m_MenPai;
			}
			set
			{
				m_MenPai = value;
			}
		}

		public string EquipPoint
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_EquipPoint;
			}
			set
			{
				m_EquipPoint = value;
			}
		}

		public int ExtraMaterial
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ExtraMaterial;
			}
			set
			{
				m_ExtraMaterial = value;
			}
		}

		public int Type
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		public int EquipGrade
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_EquipGrade;
			}
			set
			{
				m_EquipGrade = value;
			}
		}

		public void Load(string dataRow)
		{
			// Delayed mode stores the row and parses just the leading ID, so GetId is usable
			// before any other column is read.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// For "305\tX\t..." the first tab is at index 3, so Substring(0, 3) gives "305"; a
				// row without a tab makes Substring throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// At least eleven fields are needed; a short row throws IndexOutOfRangeException, and
			// a non-numeric int cell makes int.Parse throw FormatException.
			string[] array = dataRow.Split('\t');
			m_ID = int.Parse(array[0]);
			m_Name = array[1];
			m_FirstPage = int.Parse(array[2]);
			m_SecondPage = int.Parse(array[3]);
			m_Quality = int.Parse(array[4]);
			m_StarNum = int.Parse(array[5]);
			m_MenPai = int.Parse(array[6]);
			m_EquipPoint = array[7];
			m_ExtraMaterial = int.Parse(array[8]);
			m_Type = int.Parse(array[9]);
			m_EquipGrade = int.Parse(array[10]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses columns 1 through 10 from the stored row; Load must have stored it first, or the
		/// empty string splits into one field and array[1] throws.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_Name = array[1];
			m_FirstPage = int.Parse(array[2]);
			m_SecondPage = int.Parse(array[3]);
			m_Quality = int.Parse(array[4]);
			m_StarNum = int.Parse(array[5]);
			m_MenPai = int.Parse(array[6]);
			m_EquipPoint = array[7];
			m_ExtraMaterial = int.Parse(array[8]);
			m_Type = int.Parse(array[9]);
			m_EquipGrade = int.Parse(array[10]);
			mIsInit = true;
			// Clears the stored row after parsing; the flag set just above keeps Init from being
			// called again.
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
