/*
 * Holds one tab-separated row of eight columns: an int ID, Name, an int Unlock, UnlockTip, an int
 * ShowNewIconMFId, then ShowBg, Icon and CenterModel as strings. Load parses them eagerly, or
 * under DataProvider.IsDelayLoad it keeps the row with only ID parsed. The first read of any other
 * property then calls Init, and mIsInit marks that the parse is done.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipFusionBase : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_Unlock;
		private string m_UnlockTip;
		private int m_ShowNewIconMFId;
		private string m_ShowBg;
		private string m_Icon;
		private string m_CenterModel;
		/// <summary>
		/// Checked by every getter except ID; set by the eager branch of Load or by Init.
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
			set
			{
				m_Name = value;
			}
		}

		public int Unlock
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Unlock;
			}
			set
			{
				m_Unlock = value;
			}
		}

		public string UnlockTip
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UnlockTip;
			}
			set
			{
				m_UnlockTip = value;
			}
		}

		public int ShowNewIconMFId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShowNewIconMFId;
			}
			set
			{
				m_ShowNewIconMFId = value;
			}
		}

		public string ShowBg
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShowBg;
			}
			set
			{
				m_ShowBg = value;
			}
		}

		public string Icon
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}

		public string CenterModel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CenterModel;
			}
			set
			{
				m_CenterModel = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// ID is the text before the first tab; a row without a tab makes Substring throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Five of the seven non-ID columns are copied as raw strings, so an empty cell simply
			// becomes an empty string; only Unlock and ShowNewIconMFId go through int.Parse and
			// can throw FormatException.
			string[] array = dataRow.Split('\t');
			m_ID = int.Parse(array[0]);
			m_Name = array[1];
			m_Unlock = int.Parse(array[2]);
			m_UnlockTip = array[3];
			m_ShowNewIconMFId = int.Parse(array[4]);
			m_ShowBg = array[5];
			m_Icon = array[6];
			m_CenterModel = array[7];
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses columns 1 to 7 from the stored row, the same way the eager branch of Load does.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_Name = array[1];
			m_Unlock = int.Parse(array[2]);
			m_UnlockTip = array[3];
			m_ShowNewIconMFId = int.Parse(array[4]);
			m_ShowBg = array[5];
			m_Icon = array[6];
			m_CenterModel = array[7];
			mIsInit = true;
			// Drops the stored row now that every field is cached.
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
