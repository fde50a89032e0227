/*
 * Holds a scene ID and twenty integer X/Z position pairs read from one tab-separated row. Load
 * parses every column at once, or under DataProvider.IsDelayLoad keeps the row text and parses
 * only column 0. In that case the first read of SceneID, PosXList or PosZList runs Init. Both
 * paths lay out the pairs the same way, so after parsing, PosXList[k] and PosZList[k] form point
 * k.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_PostionRandom : IDataUnit
	{
		private int m_ID;

		private int m_SceneID;

		/// <summary>
		/// Positions are whole numbers here, parsed with int.Parse rather than as floats.
		/// </summary>
		private List<int> m_PosXList = new List<int>();

		private List<int> m_PosZList = new List<int>();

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

		public int SceneID
		{
			set
			{
				this.m_SceneID = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_SceneID;
			}
		}

		/// <summary>
		/// Shares one Init with SceneID and PosZList, so reading any of the three parses all of
		/// them.
		/// </summary>
		public List<int> PosXList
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

		public List<int> PosZList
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

		/// <summary>
		/// Eager parsing needs at least 42 columns, indexes 0 to 41. Delay mode needs only a tab
		/// after the ID at this point, and the full width later in Init.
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
				// Column 1 is the scene; the points begin at column 2.
				this.m_SceneID = int.Parse(array[1]);
				// Pair k takes X from column 2+2k and Z from column 3+2k, so k=5 reads columns 12
				// and 13, and the last pair, k=19, reads columns 40 and 41.
				this.m_PosXList.Add(int.Parse(array[2]));
				this.m_PosZList.Add(int.Parse(array[3]));
				this.m_PosXList.Add(int.Parse(array[4]));
				this.m_PosZList.Add(int.Parse(array[5]));
				this.m_PosXList.Add(int.Parse(array[6]));
				this.m_PosZList.Add(int.Parse(array[7]));
				this.m_PosXList.Add(int.Parse(array[8]));
				this.m_PosZList.Add(int.Parse(array[9]));
				this.m_PosXList.Add(int.Parse(array[10]));
				this.m_PosZList.Add(int.Parse(array[11]));
				this.m_PosXList.Add(int.Parse(array[12]));
				this.m_PosZList.Add(int.Parse(array[13]));
				this.m_PosXList.Add(int.Parse(array[14]));
				this.m_PosZList.Add(int.Parse(array[15]));
				this.m_PosXList.Add(int.Parse(array[16]));
				this.m_PosZList.Add(int.Parse(array[17]));
				this.m_PosXList.Add(int.Parse(array[18]));
				this.m_PosZList.Add(int.Parse(array[19]));
				this.m_PosXList.Add(int.Parse(array[20]));
				this.m_PosZList.Add(int.Parse(array[21]));
				this.m_PosXList.Add(int.Parse(array[22]));
				this.m_PosZList.Add(int.Parse(array[23]));
				this.m_PosXList.Add(int.Parse(array[24]));
				this.m_PosZList.Add(int.Parse(array[25]));
				this.m_PosXList.Add(int.Parse(array[26]));
				this.m_PosZList.Add(int.Parse(array[27]));
				this.m_PosXList.Add(int.Parse(array[28]));
				this.m_PosZList.Add(int.Parse(array[29]));
				this.m_PosXList.Add(int.Parse(array[30]));
				this.m_PosZList.Add(int.Parse(array[31]));
				this.m_PosXList.Add(int.Parse(array[32]));
				this.m_PosZList.Add(int.Parse(array[33]));
				this.m_PosXList.Add(int.Parse(array[34]));
				this.m_PosZList.Add(int.Parse(array[35]));
				this.m_PosXList.Add(int.Parse(array[36]));
				this.m_PosZList.Add(int.Parse(array[37]));
				this.m_PosXList.Add(int.Parse(array[38]));
				this.m_PosZList.Add(int.Parse(array[39]));
				this.m_PosXList.Add(int.Parse(array[40]));
				this.m_PosZList.Add(int.Parse(array[41]));
				// Set only after all 41 data columns have parsed, so a failure partway leaves
				// mIsInit false.
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Called only while mIsInit is false; mirrors the eager layout from column 1 onward and
		/// then discards the stored row.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_SceneID = int.Parse(array[1]);
			this.m_PosXList.Add(int.Parse(array[2]));
			this.m_PosZList.Add(int.Parse(array[3]));
			this.m_PosXList.Add(int.Parse(array[4]));
			this.m_PosZList.Add(int.Parse(array[5]));
			this.m_PosXList.Add(int.Parse(array[6]));
			this.m_PosZList.Add(int.Parse(array[7]));
			this.m_PosXList.Add(int.Parse(array[8]));
			this.m_PosZList.Add(int.Parse(array[9]));
			this.m_PosXList.Add(int.Parse(array[10]));
			this.m_PosZList.Add(int.Parse(array[11]));
			this.m_PosXList.Add(int.Parse(array[12]));
			this.m_PosZList.Add(int.Parse(array[13]));
			this.m_PosXList.Add(int.Parse(array[14]));
			this.m_PosZList.Add(int.Parse(array[15]));
			this.m_PosXList.Add(int.Parse(array[16]));
			this.m_PosZList.Add(int.Parse(array[17]));
			this.m_PosXList.Add(int.Parse(array[18]));
			this.m_PosZList.Add(int.Parse(array[19]));
			this.m_PosXList.Add(int.Parse(array[20]));
			this.m_PosZList.Add(int.Parse(array[21]));
			this.m_PosXList.Add(int.Parse(array[22]));
			this.m_PosZList.Add(int.Parse(array[23]));
			this.m_PosXList.Add(int.Parse(array[24]));
			this.m_PosZList.Add(int.Parse(array[25]));
			this.m_PosXList.Add(int.Parse(array[26]));
			this.m_PosZList.Add(int.Parse(array[27]));
			this.m_PosXList.Add(int.Parse(array[28]));
			this.m_PosZList.Add(int.Parse(array[29]));
			this.m_PosXList.Add(int.Parse(array[30]));
			this.m_PosZList.Add(int.Parse(array[31]));
			this.m_PosXList.Add(int.Parse(array[32]));
			this.m_PosZList.Add(int.Parse(array[33]));
			this.m_PosXList.Add(int.Parse(array[34]));
			this.m_PosZList.Add(int.Parse(array[35]));
			this.m_PosXList.Add(int.Parse(array[36]));
			this.m_PosZList.Add(int.Parse(array[37]));
			this.m_PosXList.Add(int.Parse(array[38]));
			this.m_PosZList.Add(int.Parse(array[39]));
			this.m_PosXList.Add(int.Parse(array[40]));
			this.m_PosZList.Add(int.Parse(array[41]));
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		/// <summary>
		/// Non-empty only between a delay-mode Load and Init.
		/// </summary>
		private string dataRow = string.Empty;

		private bool mIsInit;
	}
}
