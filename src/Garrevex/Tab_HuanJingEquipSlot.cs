/*
 * Parses one tab-separated row of five integer columns: ID, HuanJingBaseId, Slot, CostItemId and
 * CostItemCount. Load parses every column at once unless DataProvider.IsDelayLoad is set. In that
 * case it stores the row and reads only the ID, and the other getters call Init on first access.
 */
using System;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuanJingEquipSlot : IDataUnit
	{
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

		public int HuanJingBaseId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_HuanJingBaseId;
			}
			set
			{
				m_HuanJingBaseId = value;
			}
		}

		public int Slot
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Slot;
			}
			set
			{
				m_Slot = value;
			}
		}

		public int CostItemId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostItemId;
			}
			set
			{
				m_CostItemId = value;
			}
		}

		public int CostItemCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CostItemCount;
			}
			set
			{
				m_CostItemCount = value;
			}
		}

		private int m_ID;

		private int m_HuanJingBaseId;

		private int m_Slot;

		private int m_CostItemId;

		private int m_CostItemCount;

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// ID is parsed in both load paths, so ID and GetId never trigger Init.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split('\t');
				m_ID = int.Parse(array[0]);
				m_HuanJingBaseId = int.Parse(array[1]);
				m_Slot = int.Parse(array[2]);
				m_CostItemId = int.Parse(array[3]);
				m_CostItemCount = int.Parse(array[4]);
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return ID;
		}

		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_HuanJingBaseId = int.Parse(array[1]);
			m_Slot = int.Parse(array[2]);
			m_CostItemId = int.Parse(array[3]);
			m_CostItemCount = int.Parse(array[4]);
			mIsInit = true;
			// Releases the stored row once it is parsed; mIsInit stops later getters from calling
			// Init again on the now-empty string.
			dataRow = string.Empty;
		}
	}
}
