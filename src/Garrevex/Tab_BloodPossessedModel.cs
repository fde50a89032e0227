/*
 * Holds one row of a tab-separated table: an ID, a character model, an effect, six skill IDs, an
 * animation, an end effect, and seven camera floats (offset, rotation and distance). Load either
 * parses all 18 fields or, when DataProvider.IsDelayLoad is set, reads only the leading ID and
 * keeps the row. The first get of any other property then runs Init to parse the rest and clear
 * the stored text. Both paths read the floats with the invariant culture, so the two modes give
 * the same values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
	public class Tab_BloodPossessedModel : IDataUnit
	{
		/// <summary>
		/// Needs no Init check, because m_ID is filled by Load in either mode.
		/// </summary>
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

		/// <summary>
		/// Each getter from here on parses the stored row on first use in delayed mode. Setters do
		/// not mark the row as parsed, so a value set before the first get is replaced by the
		/// parsed one.
		/// </summary>
		public int CharModelID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CharModelID;
			}
			set
			{
				m_CharModelID = value;
			}
		}

		public int EffectID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_EffectID;
			}
			set
			{
				m_EffectID = value;
			}
		}

		/// <summary>
		/// Six entries taken from fields 3 to 8 in order. The list instance itself is returned, not
		/// a copy.
		/// </summary>
		public List<int> SkillIDList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_SkillIDList;
			}
			set
			{
				m_SkillIDList = value;
			}
		}

		public int AnimID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_AnimID;
			}
			set
			{
				m_AnimID = value;
			}
		}

		public int EndEffectID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_EndEffectID;
			}
			set
			{
				m_EndEffectID = value;
			}
		}

		/// <summary>
		/// The three offsets come from fields 11 to 13, the three rotations from 14 to 16, and the
		/// distance from 17. A value such as "0.75" parses to 0.75f whatever the machine's culture.
		/// </summary>
		public float CameraOffsetX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraOffsetX;
			}
			set
			{
				m_CameraOffsetX = value;
			}
		}

		public float CameraOffsetY
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraOffsetY;
			}
			set
			{
				m_CameraOffsetY = value;
			}
		}

		public float CameraOffsetZ
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraOffsetZ;
			}
			set
			{
				m_CameraOffsetZ = value;
			}
		}

		public float CameraRotateX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraRotateX;
			}
			set
			{
				m_CameraRotateX = value;
			}
		}

		public float CameraRotateY
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraRotateY;
			}
			set
			{
				m_CameraRotateY = value;
			}
		}

		public float CameraRotateZ
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraRotateZ;
			}
			set
			{
				m_CameraRotateZ = value;
			}
		}

		public float CameraDistance
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}

				return m_CameraDistance;
			}
			set
			{
				m_CameraDistance = value;
			}
		}

		/// <summary>
		/// In delayed mode a row lacking a tab makes IndexOf return -1, and Substring throws. In
		/// eager mode at least 18 fields are needed. A non-numeric field throws from int.Parse or
		/// float.Parse.
		/// </summary>
		public void Load(string dataRow)
		{
			// 延迟加载分割
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
	
				//解析数组下标为0的字段
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

			// 解析
			string[] _field = dataRow.Split('\t');

			m_ID = int.Parse(_field[0]);
			m_CharModelID = int.Parse(_field[1]);
			m_EffectID = int.Parse(_field[2]);
			m_SkillIDList.Add(int.Parse(_field[3]));
			m_SkillIDList.Add(int.Parse(_field[4]));
			m_SkillIDList.Add(int.Parse(_field[5]));
			m_SkillIDList.Add(int.Parse(_field[6]));
			m_SkillIDList.Add(int.Parse(_field[7]));
			m_SkillIDList.Add(int.Parse(_field[8]));
			m_AnimID = int.Parse(_field[9]);
			m_EndEffectID = int.Parse(_field[10]);
			// float.Parse with the invariant culture reads "1.5" the same under any locale.
			m_CameraOffsetX = float.Parse(_field[11], CultureInfo.InvariantCulture);
			m_CameraOffsetY = float.Parse(_field[12], CultureInfo.InvariantCulture);
			m_CameraOffsetZ = float.Parse(_field[13], CultureInfo.InvariantCulture);
			m_CameraRotateX = float.Parse(_field[14], CultureInfo.InvariantCulture);
			m_CameraRotateY = float.Parse(_field[15], CultureInfo.InvariantCulture);
			m_CameraRotateZ = float.Parse(_field[16], CultureInfo.InvariantCulture);
			m_CameraDistance = float.Parse(_field[17], CultureInfo.InvariantCulture);


			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses fields 1 to 17 exactly as the eager branch of Load does, leaving field 0 alone
		/// because m_ID is already set. The row is emptied only after every field parses. If a
		/// parse throws, mIsInit stays false and the next getter tries Init again.
		/// </summary>
		private void Init()
		{
			string[] _field = dataRow.Split('\t');

			m_CharModelID = int.Parse(_field[1]);
			m_EffectID = int.Parse(_field[2]);
			m_SkillIDList.Add(int.Parse(_field[3]));
			m_SkillIDList.Add(int.Parse(_field[4]));
			m_SkillIDList.Add(int.Parse(_field[5]));
			m_SkillIDList.Add(int.Parse(_field[6]));
			m_SkillIDList.Add(int.Parse(_field[7]));
			m_SkillIDList.Add(int.Parse(_field[8]));
			m_AnimID = int.Parse(_field[9]);
			m_EndEffectID = int.Parse(_field[10]);
			m_CameraOffsetX = float.Parse(_field[11], CultureInfo.InvariantCulture);
			m_CameraOffsetY = float.Parse(_field[12], CultureInfo.InvariantCulture);
			m_CameraOffsetZ = float.Parse(_field[13], CultureInfo.InvariantCulture);
			m_CameraRotateX = float.Parse(_field[14], CultureInfo.InvariantCulture);
			m_CameraRotateY = float.Parse(_field[15], CultureInfo.InvariantCulture);
			m_CameraRotateZ = float.Parse(_field[16], CultureInfo.InvariantCulture);
			m_CameraDistance = float.Parse(_field[17], CultureInfo.InvariantCulture);
			mIsInit = true;

			dataRow = string.Empty;
		}

		private int m_ID;
		private int m_CharModelID;
		private int m_EffectID;
		/// <summary>
		/// Starts empty and is only appended to, so one parse leaves six entries.
		/// </summary>
		private List<int> m_SkillIDList = new List<int>();
		private int m_AnimID;
		private int m_EndEffectID;
		private float m_CameraOffsetX;
		private float m_CameraOffsetY;
		private float m_CameraOffsetZ;
		private float m_CameraRotateX;
		private float m_CameraRotateY;
		private float m_CameraRotateZ;
		private float m_CameraDistance;
		private string dataRow = string.Empty;
		private bool mIsInit = false;
	}

	/// <summary>
	/// Closes DataInstance over Tab_BloodPossessedModel and declares nothing else.
	/// </summary>
	public class Tab_BloodPossessedModelProvider : DataInstance<Tab_BloodPossessedModel>
	{
	}
}
