/*
 * Holds one tab-separated row of HuanJing equip data in seven columns: id, two title texts, a
 * quality and three HuanJingBase ids. Load parses the row immediately, or under
 * DataProvider.IsDelayLoad stores it and reads only the id. In the deferred case, the first getter
 * other than ID calls Init to parse the rest, set mIsInit and clear the stored text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_HuanJingEquip : IDataUnit
	{
		/// <summary>
		/// Needs no Init check because both Load paths assign m_ID.
		/// </summary>
		public int ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				this.m_ID = value;
			}
		}

		/// <summary>
		/// Each getter here triggers Init on first read after a deferred Load; values set earlier
		/// are overwritten.
		/// </summary>
		public string TitleEquip
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_TitleEquip;
			}
			set
			{
				this.m_TitleEquip = value;
			}
		}

		public string TitleEquipInfo
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_TitleEquipInfo;
			}
			set
			{
				this.m_TitleEquipInfo = value;
			}
		}

		public int Quality
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Quality;
			}
			set
			{
				this.m_Quality = value;
			}
		}

		/// <summary>
		/// Three integers from columns 4, 5 and 6, in that order; an empty cell makes int.Parse
		/// throw.
		/// </summary>
		public List<int> HuanJingBaseIdList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_HuanJingBaseIdList;
			}
			set
			{
				this.m_HuanJingBaseIdList = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses only the text before the first tab; a row without a tab throws in
				// Substring.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least seven columns; more are ignored.
			string[] array = dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_ID = int.Parse(array[0]);
			this.m_TitleEquip = array[1];
			this.m_TitleEquipInfo = array[2];
			this.m_Quality = int.Parse(array[3]);
			this.m_HuanJingBaseIdList.Add(int.Parse(array[4]));
			this.m_HuanJingBaseIdList.Add(int.Parse(array[5]));
			this.m_HuanJingBaseIdList.Add(int.Parse(array[6]));
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.m_ID;
		}

		/// <summary>
		/// Mirrors Load from column 1, since m_ID is already set; change both together.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_TitleEquip = array[1];
			this.m_TitleEquipInfo = array[2];
			this.m_Quality = int.Parse(array[3]);
			this.m_HuanJingBaseIdList.Add(int.Parse(array[4]));
			this.m_HuanJingBaseIdList.Add(int.Parse(array[5]));
			this.m_HuanJingBaseIdList.Add(int.Parse(array[6]));
			this.mIsInit = true;
			// Releases the raw row once mIsInit guards against another parse.
			this.dataRow = string.Empty;
		}

		private int m_ID;

		private string m_TitleEquip;

		private string m_TitleEquipInfo;

		private int m_Quality;

		private List<int> m_HuanJingBaseIdList = new List<int>();

		private bool mIsInit;

		private string dataRow = string.Empty;
	}
}
