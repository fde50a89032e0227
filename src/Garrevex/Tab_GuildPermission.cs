/*
 * Holds one tab-separated table row of guild permission data: an id, a name, 22 boolean flags and
 * a dividend rate. Load either parses the whole row at once or, when DataProvider.IsDelayLoad is
 * set, keeps the raw text and reads only the leading id. In the deferred case, the first read of
 * any property other than Id runs Init, which parses the stored text, sets mIsInit and clears the
 * stored row. mIsInit and dataRow are the state shared by Load, Init and the getters, and Load
 * must run before any getter.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_GuildPermission : IDataUnit
	{
		/// <summary>
		/// Id is read without the mIsInit check because both the deferred and the eager path of
		/// Load set m_Id.
		/// </summary>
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
		/// Like every getter below, this runs Init on first access if Load deferred parsing. A
		/// value assigned through a setter before that first read is overwritten when Init parses
		/// the stored row.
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

		/// <summary>
		/// Holds 22 flags from columns 2 through 23 in column order, so flag k comes from column k
		/// + 2. The setter does not touch mIsInit, so a later Init appends to whichever list is
		/// assigned at that point.
		/// </summary>
		public List<bool> PermissionList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PermissionList;
			}
			set
			{
				this.m_PermissionList = value;
			}
		}

		public float DividendRate
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_DividendRate;
			}
			set
			{
				this.m_DividendRate = value;
			}
		}

		public void Load(string dataRow)
		{
			// Deferred path: only the text before the first tab is parsed, so a row starting "7\t"
			// gets m_Id 7 and nothing else. A row with no tab makes IndexOf return -1, and
			// Substring then throws.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Eager path: the row needs at least 25 tab-separated columns (0 to 24), or indexing
			// throws. Extra columns are ignored.
			string[] array = dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Id = int.Parse(array[0]);
			this.m_Name = array[1];
			// A flag is true only when the cell upper-cases to TRUE, so "true" and "True" count,
			// while "1" or an empty cell give false. The list is appended to, not cleared, so a
			// second eager Load on the same instance would leave 44 entries.
			this.m_PermissionList.Add(array[2].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[3].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[4].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[5].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[6].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[7].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[8].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[9].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[10].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[11].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[12].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[13].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[14].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[15].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[16].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[17].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[18].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[19].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[20].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[21].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[22].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[23].ToUpper().Equals("TRUE"));
			// The invariant culture makes a period the decimal separator whatever the machine's
			// locale.
			this.m_DividendRate = float.Parse(array[24], CultureInfo.InvariantCulture);
			// Marks the row as parsed, so getters never call Init on an eagerly loaded instance.
			this.mIsInit = true;
		}

		/// <summary>
		/// Returns the same value as Id and never triggers Init, so it works on a deferred row
		/// without parsing it.
		/// </summary>
		public int GetId()
		{
			return this.m_Id;
		}

		/// <summary>
		/// Reparses the row kept by a deferred Load, skipping column 0 because m_Id is already set.
		/// It must match Load's column layout exactly, so a column change needs both methods
		/// edited.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_PermissionList.Add(array[2].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[3].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[4].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[5].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[6].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[7].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[8].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[9].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[10].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[11].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[12].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[13].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[14].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[15].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[16].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[17].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[18].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[19].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[20].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[21].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[22].ToUpper().Equals("TRUE"));
			this.m_PermissionList.Add(array[23].ToUpper().Equals("TRUE"));
			this.m_DividendRate = float.Parse(array[24], CultureInfo.InvariantCulture);
			this.mIsInit = true;
			// Drops the raw text once the fields hold its values. mIsInit now stops Init from
			// running again, so the emptied row is never split.
			this.dataRow = string.Empty;
		}

		private int m_Id;

		private string m_Name;

		private List<bool> m_PermissionList = new List<bool>();

		private float m_DividendRate;

		/// <summary>
		/// False before Load and, in deferred mode, until the first getter other than Id runs Init.
		/// </summary>
		private bool mIsInit;

		/// <summary>
		/// Holds the raw row only in deferred mode, from Load until Init consumes it; otherwise it
		/// stays empty.
		/// </summary>
		private string dataRow = string.Empty;
	}
}
