/*
 * Holds one tab-separated row of guild welfare data in seven columns: id, name, a description, an
 * icon item id, a button name, a logic type and an integer parameter. Load parses them all unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the row and only the id, and the first
 * getter other than Id calls Init to parse the rest and clear the stored text.
 */
using System;

namespace Garrevex
{
	public class Tab_GuildWelfareBase : IDataUnit
	{
		public int Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				this.m_Id = value;
			}
		}

		/// <summary>
		/// Every getter here runs Init on first read after a deferred Load, replacing any value set
		/// earlier.
		/// </summary>
		public string Name
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Name;
			}
			set
			{
				this.m_Name = value;
			}
		}

		public string Descript
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Descript;
			}
			set
			{
				this.m_Descript = value;
			}
		}

		public int IconItemId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_IconItemId;
			}
			set
			{
				this.m_IconItemId = value;
			}
		}

		public string BtnName
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_BtnName;
			}
			set
			{
				this.m_BtnName = value;
			}
		}

		public int LogicType
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_LogicType;
			}
			set
			{
				this.m_LogicType = value;
			}
		}

		public int Param
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Param;
			}
			set
			{
				this.m_Param = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Reads only the text before the first tab; a row without a tab throws in
				// Substring.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Columns beyond index 6 are ignored; fewer than seven throw when indexed.
			string[] array = dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Id = int.Parse(array[0]);
			this.m_Name = array[1];
			this.m_Descript = array[2];
			this.m_IconItemId = int.Parse(array[3]);
			this.m_BtnName = array[4];
			this.m_LogicType = int.Parse(array[5]);
			this.m_Param = int.Parse(array[6]);
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.m_Id;
		}

		/// <summary>
		/// Mirrors Load from column 1; keep both methods in step when columns change.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_Descript = array[2];
			this.m_IconItemId = int.Parse(array[3]);
			this.m_BtnName = array[4];
			this.m_LogicType = int.Parse(array[5]);
			this.m_Param = int.Parse(array[6]);
			this.mIsInit = true;
			// The row is no longer needed after parsing, and mIsInit stops a second Init.
			this.dataRow = string.Empty;
		}

		private int m_Id;

		private string m_Name;

		private string m_Descript;

		private int m_IconItemId;

		private string m_BtnName;

		private int m_LogicType;

		private int m_Param;

		private bool mIsInit;

		private string dataRow = string.Empty;
	}
}
