/*
 * Holds one tab-separated row of seven int columns: Id, Type, JieLvl, Quality, StarCount, ItemId
 * and ItemCount, in that order. Load parses them all at once, or under DataProvider.IsDelayLoad it
 * keeps the row and reads only Id. Whichever non-Id getter runs first then calls Init to fill in
 * the rest. mIsInit records whether that has happened.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipExchange : IDataUnit
	{
		private int m_Id;
		private int m_Type;
		private int m_JieLvl;
		private int m_Quality;
		private int m_StarCount;
		private int m_ItemId;
		private int m_ItemCount;
		/// <summary>
		/// Gates every getter except Id; it becomes true in the eager branch of Load or at the end
		/// of Init.
		/// </summary>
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

		public int JieLvl
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_JieLvl;
			}
			set
			{
				m_JieLvl = value;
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

		public int StarCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StarCount;
			}
			set
			{
				m_StarCount = value;
			}
		}

		public int ItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemId;
			}
			set
			{
				m_ItemId = value;
			}
		}

		public int ItemCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemCount;
			}
			set
			{
				m_ItemCount = value;
			}
		}

		public void Load(string dataRow)
		{
			// Delayed mode defers six of the seven parses to Init, and only Id is available right
			// away.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Id is everything before the first tab, e.g. "40\t1\t..." gives "40"; without a
				// tab, IndexOf returns -1 and Substring throws.
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least seven fields; every one goes through int.Parse, so a blank cell
			// throws FormatException.
			string[] array = dataRow.Split('\t');
			m_Id = int.Parse(array[0]);
			m_Type = int.Parse(array[1]);
			m_JieLvl = int.Parse(array[2]);
			m_Quality = int.Parse(array[3]);
			m_StarCount = int.Parse(array[4]);
			m_ItemId = int.Parse(array[5]);
			m_ItemCount = int.Parse(array[6]);
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		/// <summary>
		/// Runs once, on the first non-Id read after a delayed Load, and parses columns 1 to 6 from
		/// the stored row.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_Type = int.Parse(array[1]);
			m_JieLvl = int.Parse(array[2]);
			m_Quality = int.Parse(array[3]);
			m_StarCount = int.Parse(array[4]);
			m_ItemId = int.Parse(array[5]);
			m_ItemCount = int.Parse(array[6]);
			mIsInit = true;
			// The stored row is no longer needed once every field is cached.
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
