/*
 * Describes one patrol waypoint: Id in column 0, then X and Z as invariant-culture floats, a wait
 * time, a PaoPao value and the Id of the next waypoint. Load parses the row eagerly or, under
 * DataProvider.IsDelayLoad, stores it and keeps only Id until a getter runs Init.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_NpcPatrolPath : IDataUnit
	{
		private int m_Id;

		private float m_PosX;

		private float m_PosZ;

		private int m_WaitTime;

		private int m_PaoPao;

		private int m_NextId;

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

		public float PosX
		{
			set
			{
				this.m_PosX = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PosX;
			}
		}

		public float PosZ
		{
			set
			{
				this.m_PosZ = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PosZ;
			}
		}

		public int WaitTime
		{
			set
			{
				this.m_WaitTime = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_WaitTime;
			}
		}

		public int PaoPao
		{
			set
			{
				this.m_PaoPao = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PaoPao;
			}
		}

		/// <summary>
		/// NextId holds another waypoint's Id, so a caller can move from this waypoint to the next
		/// by looking up that value.
		/// </summary>
		public int NextId
		{
			set
			{
				this.m_NextId = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_NextId;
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
				// The invariant culture keeps a dot as the decimal separator for the coordinates,
				// whatever the system locale.
				this.m_PosX = float.Parse(array[1], CultureInfo.InvariantCulture);
				this.m_PosZ = float.Parse(array[2], CultureInfo.InvariantCulture);
				this.m_WaitTime = int.Parse(array[3]);
				this.m_PaoPao = int.Parse(array[4]);
				this.m_NextId = int.Parse(array[5]);
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Reachable only before mIsInit is set; fills the five deferred fields and then releases
		/// the stored row.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_PosX = float.Parse(array[1], CultureInfo.InvariantCulture);
			this.m_PosZ = float.Parse(array[2], CultureInfo.InvariantCulture);
			this.m_WaitTime = int.Parse(array[3]);
			this.m_PaoPao = int.Parse(array[4]);
			this.m_NextId = int.Parse(array[5]);
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;

		private bool mIsInit;
	}
}
