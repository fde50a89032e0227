/*
 * Holds one tab-separated row describing a group of ten monster ids and ten placements, each
 * placement being an X, a Z and a rotation. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw text and parses only the ID. In the delayed case,
 * the first read of any list property runs Init, which parses the stored row, marks the object
 * initialised and drops the text. ID and GetId never trigger parsing, so a lookup by ID reads only
 * the first column.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// Implements IDataUnit through Load and GetId. The three float lists run in parallel, so index
	/// k in PosXList, PosZList and RotationList together describe placement k.
	/// </summary>
	public class Tab_MonsterGroup : IDataUnit
	{
		private int m_ID;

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

		/// <summary>
		/// While mIsInit is false, the first read calls Init, which fills all four lists at once.
		/// Later reads of any list then return without parsing.
		/// </summary>
		public List<int> MonsterIdList
		{
			set
			{
				this.m_MonsterIdList = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MonsterIdList;
			}
		}

		public List<float> PosXList
		{
			set
			{
				this.m_PosXList = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PosXList;
			}
		}

		public List<float> PosZList
		{
			set
			{
				this.m_PosZList = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PosZList;
			}
		}

		public List<float> RotationList
		{
			set
			{
				this.m_RotationList = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_RotationList;
			}
		}

		/// <summary>
		/// In delay mode only the text before the first tab is parsed as the ID; a row with no tab
		/// makes IndexOf return -1 and Substring throw. Eager mode needs at least 41 columns,
		/// indexes 0 to 40, or the array access throws IndexOutOfRangeException; columns past 40
		/// are ignored.
		/// </summary>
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
				// Columns 1 to 10 become the ten monster ids, in column order.
				this.m_MonsterIdList.Add(int.Parse(array[1]));
				this.m_MonsterIdList.Add(int.Parse(array[2]));
				this.m_MonsterIdList.Add(int.Parse(array[3]));
				this.m_MonsterIdList.Add(int.Parse(array[4]));
				this.m_MonsterIdList.Add(int.Parse(array[5]));
				this.m_MonsterIdList.Add(int.Parse(array[6]));
				this.m_MonsterIdList.Add(int.Parse(array[7]));
				this.m_MonsterIdList.Add(int.Parse(array[8]));
				this.m_MonsterIdList.Add(int.Parse(array[9]));
				this.m_MonsterIdList.Add(int.Parse(array[10]));
				// Columns 11 to 40 are read in triples: placement k takes X from column 11+3k, Z
				// from 12+3k and rotation from 13+3k, so placement 2 uses columns 17, 18 and 19.
				// Floats use the invariant culture, so a dot is the decimal separator under any
				// system locale.
				this.m_PosXList.Add(float.Parse(array[11], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[12], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[13], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[14], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[15], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[16], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[17], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[18], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[19], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[20], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[21], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[22], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[23], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[24], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[25], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[26], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[27], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[28], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[29], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[30], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[31], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[32], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[33], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[34], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[35], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[36], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[37], CultureInfo.InvariantCulture));
				this.m_PosXList.Add(float.Parse(array[38], CultureInfo.InvariantCulture));
				this.m_PosZList.Add(float.Parse(array[39], CultureInfo.InvariantCulture));
				this.m_RotationList.Add(float.Parse(array[40], CultureInfo.InvariantCulture));
				// Set only after every column has parsed; if a parse throws, the flag stays false
				// and the lists keep whatever was already added.
				this.mIsInit = true;
			}
		}

		/// <summary>
		/// Satisfies IDataUnit by returning ID, which Load sets in both modes and which never
		/// triggers Init.
		/// </summary>
		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Runs only from a getter while mIsInit is false and relies on a delay-mode Load having
		/// stored the row. It repeats the eager column layout but skips column 0, since the ID is
		/// already parsed.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_MonsterIdList.Add(int.Parse(array[1]));
			this.m_MonsterIdList.Add(int.Parse(array[2]));
			this.m_MonsterIdList.Add(int.Parse(array[3]));
			this.m_MonsterIdList.Add(int.Parse(array[4]));
			this.m_MonsterIdList.Add(int.Parse(array[5]));
			this.m_MonsterIdList.Add(int.Parse(array[6]));
			this.m_MonsterIdList.Add(int.Parse(array[7]));
			this.m_MonsterIdList.Add(int.Parse(array[8]));
			this.m_MonsterIdList.Add(int.Parse(array[9]));
			this.m_MonsterIdList.Add(int.Parse(array[10]));
			this.m_PosXList.Add(float.Parse(array[11], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[12], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[13], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[14], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[15], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[16], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[17], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[18], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[19], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[20], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[21], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[22], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[23], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[24], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[25], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[26], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[27], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[28], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[29], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[30], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[31], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[32], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[33], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[34], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[35], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[36], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[37], CultureInfo.InvariantCulture));
			this.m_PosXList.Add(float.Parse(array[38], CultureInfo.InvariantCulture));
			this.m_PosZList.Add(float.Parse(array[39], CultureInfo.InvariantCulture));
			this.m_RotationList.Add(float.Parse(array[40], CultureInfo.InvariantCulture));
			// Init appends rather than replaces, so it must run at most once per object; setting
			// the flag ensures this, and emptying dataRow releases the raw text.
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		/// <summary>
		/// Created empty with the object so that Add in Load or Init always has a target list.
		/// </summary>
		private List<int> m_MonsterIdList = new List<int>();

		private List<float> m_PosXList = new List<float>();

		private List<float> m_PosZList = new List<float>();

		private List<float> m_RotationList = new List<float>();

		/// <summary>
		/// Holds the raw row only between a delay-mode Load and the first Init.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// False until a full parse finishes; every lazy getter checks it.
		/// </summary>
		private bool mIsInit;
	}
}
