/*
 * Holds one tab-separated row: an Id plus two int columns collected into AttrList. Parsing is
 * eager, or deferred under DataProvider.IsDelayLoad until the AttrList getter calls Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipExtraAttr : IDataUnit
	{
		private int m_Id;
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

		public List<int> AttrList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrList;
			}
			set
			{
				m_AttrList = value;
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
			// Adds columns 1 and 2 in that order, so AttrList[0] comes from column 1; a row needs
			// at least three fields.
			m_AttrList.Add(int.Parse(array[1]));
			m_AttrList.Add(int.Parse(array[2]));
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Fills AttrList from the stored row on first access in delayed mode.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_AttrList.Add(int.Parse(array[1]));
			m_AttrList.Add(int.Parse(array[2]));
			mIsInit = true;
			dataRow = string.Empty;
		}

		/// <summary>
		/// Starts empty and is filled only by Load or Init.
		/// </summary>
		private List<int> m_AttrList = new List<int>();
		private string dataRow = string.Empty;
	}
}
