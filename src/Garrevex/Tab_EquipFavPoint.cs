/*
 * Holds one tab-separated row: an Id and a Lock flag read from text. The flag is parsed eagerly,
 * or deferred under DataProvider.IsDelayLoad until the Lock getter calls Init.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFavPoint : IDataUnit
	{
		private int m_Id;
		private bool m_Lock;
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

		public bool Lock
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Lock;
			}
			set
			{
				m_Lock = value;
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
			// The match ignores case: "true", "True" and "TRUE" all give true, while "1", "yes" or
			// an empty cell give false rather than throwing.
			m_Lock = ((!array[1].ToUpper().Equals("TRUE")) ? false : true);
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Applies the same text test to the stored row, then drops it.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_Lock = ((!array[1].ToUpper().Equals("TRUE")) ? false : true);
			mIsInit = true;
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
