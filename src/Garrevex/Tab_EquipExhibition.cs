/*
 * Holds one tab-separated row: an Id, OwnProrobability and four int columns gathered into
 * MenPaiList. Loading is either eager, or delayed through DataProvider.IsDelayLoad so that only
 * the Id is parsed until the first getter calls Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipExhibition : IDataUnit
	{
		private int m_Id;
		private int m_OwnProrobability;
		private bool mIsInit;

		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		public int OwnProrobability
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_OwnProrobability;
			}
			set
			{
				m_OwnProrobability = value;
			}
		}

		/// <summary>
		/// Returns the live list rather than a copy, so changes a caller makes to it change this
		/// row.
		/// </summary>
		public List<int> MenPaiList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MenPaiList;
			}
			set
			{
				m_MenPaiList = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] array = dataRow.Split('\t');
			m_Id = int.Parse(array[0]);
			m_OwnProrobability = int.Parse(array[1]);
			// Appends columns 2 to 5 in order. For example, "7\t50\t1\t2\t3\t4" gives
			// OwnProrobability 50 and MenPaiList [1, 2, 3, 4].
			m_MenPaiList.Add(int.Parse(array[2]));
			m_MenPaiList.Add(int.Parse(array[3]));
			m_MenPaiList.Add(int.Parse(array[4]));
			m_MenPaiList.Add(int.Parse(array[5]));
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Appends the same four columns as the eager path to the existing list, then clears the
		/// stored row.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_OwnProrobability = int.Parse(array[1]);
			m_MenPaiList.Add(int.Parse(array[2]));
			m_MenPaiList.Add(int.Parse(array[3]));
			m_MenPaiList.Add(int.Parse(array[4]));
			m_MenPaiList.Add(int.Parse(array[5]));
			mIsInit = true;
			dataRow = string.Empty;
		}

		/// <summary>
		/// Created up front so that Load and Init can append to it without a null check.
		/// </summary>
		private List<int> m_MenPaiList = new List<int>();
		private string dataRow = string.Empty;
	}
}
