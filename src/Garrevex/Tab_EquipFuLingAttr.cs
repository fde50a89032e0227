/*
 * Holds one tab-separated row of five int columns: ID, UnlockLevel, Component, AttrId and
 * AttrValue. Load parses them all, or under DataProvider.IsDelayLoad it keeps the row with only ID
 * parsed. The first non-ID getter then calls Init, and mIsInit marks when that is done.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFuLingAttr : IDataUnit
	{
		private int m_ID;
		private int m_UnlockLevel;
		private int m_Component;
		private int m_AttrId;
		private int m_AttrValue;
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

		public int UnlockLevel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnlockLevel;
			}
			set
			{
				m_UnlockLevel = value;
			}
		}

		public int Component
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Component;
			}
			set
			{
				m_Component = value;
			}
		}

		public int AttrId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrId;
			}
			set
			{
				m_AttrId = value;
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
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// ID is the text before the first tab; for "9\t3\t..." that is "9".
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs five fields, each parsed with int.Parse; a short row or a non-numeric cell
			// throws.
			string[] array = dataRow.Split('\t');
			m_ID = int.Parse(array[0]);
			m_UnlockLevel = int.Parse(array[1]);
			m_Component = int.Parse(array[2]);
			m_AttrId = int.Parse(array[3]);
			m_AttrValue = int.Parse(array[4]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses columns 1 to 4 from the row that the delayed Load stored.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_UnlockLevel = int.Parse(array[1]);
			m_Component = int.Parse(array[2]);
			m_AttrId = int.Parse(array[3]);
			m_AttrValue = int.Parse(array[4]);
			mIsInit = true;
			// Frees the stored row; the flag set above keeps Init from running again.
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
