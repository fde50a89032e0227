/*
 * Describes an area target for a mission: scene, area id, a centre point, an integer radius and an
 * effect id. Load parses all eight columns or, in delayed mode, only the id, leaving Init to parse
 * columns 1 to 7 on the first read of any other property. The Z coordinate comes from the last
 * column, after the effect id, so the three coordinates are not adjacent in the row.
 */
namespace Garrevex
{
	using System;
	using System.Globalization;

	public class Tab_MissionEnterArea : IDataUnit
	{
		private int m_Id;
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

		private int m_TargetSceneID;
		public int TargetSceneID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetSceneID;
			}

			set
			{
				m_TargetSceneID = value;
			}
		}

		private int m_TargetAreaId;
		public int TargetAreaId
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetAreaId;
			}

			set
			{
				m_TargetAreaId = value;
			}
		}

		/// <summary>
		/// Position values are float while the radius is parsed with int.Parse, so a radius cell
		/// such as "2.5" throws FormatException.
		/// </summary>
		private float m_TargetPosX;
		public float TargetPosX
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetPosX;
			}

			set
			{
				m_TargetPosX = value;
			}
		}

		private float m_TargetPosY;
		public float TargetPosY
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetPosY;
			}

			set
			{
				m_TargetPosY = value;
			}
		}

		private int m_TargetPosRadius;
		public int TargetPosRadius
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetPosRadius;
			}

			set
			{
				m_TargetPosRadius = value;
			}
		}

		private int m_EffectID;
		public int EffectID
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_EffectID;
			}

			set
			{
				m_EffectID = value;
			}
		}

		private float m_TargetPosZ;
		public float TargetPosZ
		{
			get
			{
				if (!mIsInit)
				{
					this.Init();
				}
				return this.m_TargetPosZ;
			}

			set
			{
				m_TargetPosZ = value;
			}
		}

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the id is parsed here, with int.Parse over the text before the first tab.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			// float.Parse uses the invariant culture, so a value like 1.5 reads the same
			// under any locale.
			string[] s = dataRow.Split('\t');
			this.m_Id = int.Parse(s[0]);//领取任务的id
			this.m_TargetSceneID = int.Parse(s[1]);//进入区域的场景id
			this.m_TargetAreaId = int.Parse(s[2]);//区域id
			this.m_TargetPosX = float.Parse(s[3], CultureInfo.InvariantCulture);//中心点的x
			this.m_TargetPosY = float.Parse(s[4], CultureInfo.InvariantCulture);//中心点的y
			this.m_TargetPosRadius = int.Parse(s[5]);//半径
			this.m_EffectID = int.Parse(s[6]);//特效id
			// Column 7 follows the effect id in column 6, so the coordinates X, Y and Z sit in
			// columns 3, 4 and 7.
			this.m_TargetPosZ = float.Parse(s[7], CultureInfo.InvariantCulture);
			mIsInit = true;
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			// Init parses floats with the same invariant culture as Load, so both paths give equal
			// values for a cell like "12.75".
			string[] s = dataRow.Split('\t');
			this.m_TargetSceneID = int.Parse(s[1]);
			this.m_TargetAreaId = int.Parse(s[2]);
			this.m_TargetPosX = float.Parse(s[3], CultureInfo.InvariantCulture);
			this.m_TargetPosY = float.Parse(s[4], CultureInfo.InvariantCulture);
			this.m_TargetPosRadius = int.Parse(s[5]);
			this.m_EffectID = int.Parse(s[6]);
			this.m_TargetPosZ = float.Parse(s[7], CultureInfo.InvariantCulture);
			mIsInit = true;
			dataRow = string.Empty;
		}

	}

	public class Tab_MissionEnterAreaProvider : DataInstance<Tab_MissionEnterArea>
	{
	}
}
