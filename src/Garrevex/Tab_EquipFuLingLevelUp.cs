/*
 * Holds one tab-separated row of eight int columns, read in this order: ID, Step, ShowLevel,
 * UnLockType, UnlockId, MoneyType, MoneyNum and AttrValue. Load either parses every column or,
 * when DataProvider.IsDelayLoad is set, stores the row and parses only ID. Any other getter then
 * calls Init on first use. The mIsInit flag is what all the getters check.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFuLingLevelUp : IDataUnit
	{
		private int m_ID;
		private int m_Step;
		private int m_ShowLevel;
		private int m_UnLockType;
		private int m_UnlockId;
		private int m_MoneyType;
		private int m_MoneyNum;
		private int m_AttrValue;
		/// <summary>
		/// True after the eager branch of Load or after Init; setters never change it.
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

		public int Step
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Step;
			}
			set
			{
				m_Step = value;
			}
		}

		public int ShowLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShowLevel;
			}
			set
			{
				m_ShowLevel = value;
			}
		}

		public int UnLockType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnLockType;
			}
			set
			{
				m_UnLockType = value;
			}
		}

		public int UnlockId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnlockId;
			}
			set
			{
				m_UnlockId = value;
			}
		}

		public int MoneyType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyType;
			}
			set
			{
				m_MoneyType = value;
			}
		}

		public int MoneyNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MoneyNum;
			}
			set
			{
				m_MoneyNum = value;
			}
		}

		public int AttrValue
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrValue;
			}
			set
			{
				m_AttrValue = value;
			}
		}

		public void Load(string dataRow)
		{
			// In delayed mode only ID is parsed now, and the other seven columns wait until a
			// getter runs Init.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// For "1001\t2\t..." the first tab is at index 4, so ID is 1001; a row with no tab
				// makes Substring throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// The row needs at least eight fields; a short row throws IndexOutOfRangeException,
			// and an empty cell makes int.Parse throw FormatException.
			string[] array = dataRow.Split('\t');
			m_ID = int.Parse(array[0]);
			m_Step = int.Parse(array[1]);
			m_ShowLevel = int.Parse(array[2]);
			m_UnLockType = int.Parse(array[3]);
			m_UnlockId = int.Parse(array[4]);
			m_MoneyType = int.Parse(array[5]);
			m_MoneyNum = int.Parse(array[6]);
			m_AttrValue = int.Parse(array[7]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Depends on dataRow holding the row stored by a delayed Load; it parses columns 1 to 7
		/// exactly as the eager branch does.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_Step = int.Parse(array[1]);
			m_ShowLevel = int.Parse(array[2]);
			m_UnLockType = int.Parse(array[3]);
			m_UnlockId = int.Parse(array[4]);
			m_MoneyType = int.Parse(array[5]);
			m_MoneyNum = int.Parse(array[6]);
			m_AttrValue = int.Parse(array[7]);
			mIsInit = true;
			// Clears the raw row once all seven columns are cached.
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
