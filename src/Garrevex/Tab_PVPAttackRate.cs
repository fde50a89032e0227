/*
 * Holds one row of ID, a MinAttack and MaxAttack pair of longs and a PVPAttackRate float, read
 * from columns 0 to 3. With DataProvider.IsDelayLoad set, Load keeps the row text and parses only
 * the ID, and the first read of another property runs Init to parse the rest.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_PVPAttackRate : IDataUnit
	{
		private int m_ID;

		private long m_MinAttack;

		private long m_MaxAttack;

		private float m_PVPAttackRate;

		public int ID
		{
			set
			{
				this.m_ID = value;
			}
			get
			{
				return this.m_ID;
			}
		}

		public long MinAttack
		{
			set
			{
				this.m_MinAttack = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MinAttack;
			}
		}

		public long MaxAttack
		{
			set
			{
				this.m_MaxAttack = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MaxAttack;
			}
		}

		public float PVPAttackRate
		{
			set
			{
				this.m_PVPAttackRate = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PVPAttackRate;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split(new char[] { '\t' });
				this.m_ID = int.Parse(array[0]);
				this.m_MinAttack = long.Parse(array[1]);
				this.m_MaxAttack = long.Parse(array[2]);
				// The rate uses the invariant culture, so a value written with a dot decimal
				// separator parses the same on any locale.
				this.m_PVPAttackRate = float.Parse(array[3], CultureInfo.InvariantCulture);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Runs at most once, because it sets mIsInit, and then empties the stored row.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_MinAttack = long.Parse(array[1]);
			this.m_MaxAttack = long.Parse(array[2]);
			this.m_PVPAttackRate = float.Parse(array[3], CultureInfo.InvariantCulture);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;

		private bool mIsInit;
	}
}
