/*
 * Reads one row holding Id, an integer FightRate, and DamageMin and DamageMax floats from columns
 * 0 to 3. Load parses them at once, or, when DataProvider.IsDelayLoad is set, stores the row and
 * parses only Id; the first read of another property then runs Init to parse the rest.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_PowerSuppression : IDataUnit
	{
		private int m_Id;

		private int m_FightRate;

		private float m_DamageMin;

		private float m_DamageMax;

		public int Id
		{
			set
			{
				this.m_Id = value;
			}
			get
			{
				return this.m_Id;
			}
		}

		public int FightRate
		{
			set
			{
				this.m_FightRate = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FightRate;
			}
		}

		public float DamageMin
		{
			set
			{
				this.m_DamageMin = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_DamageMin;
			}
		}

		public float DamageMax
		{
			set
			{
				this.m_DamageMax = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_DamageMax;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split(new char[] { '\t' });
				this.m_Id = int.Parse(array[0]);
				this.m_FightRate = int.Parse(array[1]);
				// Damage bounds use the invariant culture, so a value written as 0.8 parses the
				// same under any locale.
				this.m_DamageMin = float.Parse(array[2], CultureInfo.InvariantCulture);
				this.m_DamageMax = float.Parse(array[3], CultureInfo.InvariantCulture);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Runs once; afterwards the stored row is emptied and every getter returns the cached
		/// fields.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_FightRate = int.Parse(array[1]);
			this.m_DamageMin = float.Parse(array[2], CultureInfo.InvariantCulture);
			this.m_DamageMax = float.Parse(array[3], CultureInfo.InvariantCulture);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;

		private bool mIsInit;
	}
}
