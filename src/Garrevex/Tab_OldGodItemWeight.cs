/*
 * Stores one row of 54 integer weights keyed by an ID in column 0. Load fills the list straight
 * away, or under DataProvider.IsDelayLoad keeps the raw row and parses only the ID, leaving Init
 * to fill the list on the first WeightList read. Either way, list index i comes from column i+1,
 * so WeightList[0] is column 1 and WeightList[53] is column 54, and the list built here holds 54
 * entries.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// Implements IDataUnit, with ID as the key and WeightList as the payload.
	/// </summary>
	public class Tab_OldGodItemWeight : IDataUnit
	{
		private int m_ID;

		private List<int> m_WeightList = new List<int>();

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
		/// The first read while mIsInit is false parses the stored row. Later reads return the same
		/// list instance, so any change a caller makes to it is seen by every other reader.
		/// </summary>
		public List<int> WeightList
		{
			set
			{
				this.m_WeightList = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_WeightList;
			}
		}

		/// <summary>
		/// The eager path needs at least 55 columns, indexes 0 to 54; a shorter row throws
		/// IndexOutOfRangeException partway and leaves the weights parsed so far in the list. In
		/// delay mode only the first tab is needed here, and the column count is tested when Init
		/// runs.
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
				// Each weight goes through int.Parse, so a blank or non-numeric cell throws
				// FormatException and a value beyond the int range throws OverflowException.
				this.m_WeightList.Add(int.Parse(array[1]));
				this.m_WeightList.Add(int.Parse(array[2]));
				this.m_WeightList.Add(int.Parse(array[3]));
				this.m_WeightList.Add(int.Parse(array[4]));
				this.m_WeightList.Add(int.Parse(array[5]));
				this.m_WeightList.Add(int.Parse(array[6]));
				this.m_WeightList.Add(int.Parse(array[7]));
				this.m_WeightList.Add(int.Parse(array[8]));
				this.m_WeightList.Add(int.Parse(array[9]));
				this.m_WeightList.Add(int.Parse(array[10]));
				this.m_WeightList.Add(int.Parse(array[11]));
				this.m_WeightList.Add(int.Parse(array[12]));
				this.m_WeightList.Add(int.Parse(array[13]));
				this.m_WeightList.Add(int.Parse(array[14]));
				this.m_WeightList.Add(int.Parse(array[15]));
				this.m_WeightList.Add(int.Parse(array[16]));
				this.m_WeightList.Add(int.Parse(array[17]));
				this.m_WeightList.Add(int.Parse(array[18]));
				this.m_WeightList.Add(int.Parse(array[19]));
				this.m_WeightList.Add(int.Parse(array[20]));
				this.m_WeightList.Add(int.Parse(array[21]));
				this.m_WeightList.Add(int.Parse(array[22]));
				this.m_WeightList.Add(int.Parse(array[23]));
				this.m_WeightList.Add(int.Parse(array[24]));
				this.m_WeightList.Add(int.Parse(array[25]));
				this.m_WeightList.Add(int.Parse(array[26]));
				this.m_WeightList.Add(int.Parse(array[27]));
				this.m_WeightList.Add(int.Parse(array[28]));
				this.m_WeightList.Add(int.Parse(array[29]));
				this.m_WeightList.Add(int.Parse(array[30]));
				this.m_WeightList.Add(int.Parse(array[31]));
				this.m_WeightList.Add(int.Parse(array[32]));
				this.m_WeightList.Add(int.Parse(array[33]));
				this.m_WeightList.Add(int.Parse(array[34]));
				this.m_WeightList.Add(int.Parse(array[35]));
				this.m_WeightList.Add(int.Parse(array[36]));
				this.m_WeightList.Add(int.Parse(array[37]));
				this.m_WeightList.Add(int.Parse(array[38]));
				this.m_WeightList.Add(int.Parse(array[39]));
				this.m_WeightList.Add(int.Parse(array[40]));
				this.m_WeightList.Add(int.Parse(array[41]));
				this.m_WeightList.Add(int.Parse(array[42]));
				this.m_WeightList.Add(int.Parse(array[43]));
				this.m_WeightList.Add(int.Parse(array[44]));
				this.m_WeightList.Add(int.Parse(array[45]));
				this.m_WeightList.Add(int.Parse(array[46]));
				this.m_WeightList.Add(int.Parse(array[47]));
				this.m_WeightList.Add(int.Parse(array[48]));
				this.m_WeightList.Add(int.Parse(array[49]));
				this.m_WeightList.Add(int.Parse(array[50]));
				this.m_WeightList.Add(int.Parse(array[51]));
				this.m_WeightList.Add(int.Parse(array[52]));
				this.m_WeightList.Add(int.Parse(array[53]));
				this.m_WeightList.Add(int.Parse(array[54]));
				// Marks the row as parsed so the WeightList getter never calls Init and appends a
				// second set of 54.
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Repeats the eager column mapping but skips column 0, because Load has already read the
		/// ID.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_WeightList.Add(int.Parse(array[1]));
			this.m_WeightList.Add(int.Parse(array[2]));
			this.m_WeightList.Add(int.Parse(array[3]));
			this.m_WeightList.Add(int.Parse(array[4]));
			this.m_WeightList.Add(int.Parse(array[5]));
			this.m_WeightList.Add(int.Parse(array[6]));
			this.m_WeightList.Add(int.Parse(array[7]));
			this.m_WeightList.Add(int.Parse(array[8]));
			this.m_WeightList.Add(int.Parse(array[9]));
			this.m_WeightList.Add(int.Parse(array[10]));
			this.m_WeightList.Add(int.Parse(array[11]));
			this.m_WeightList.Add(int.Parse(array[12]));
			this.m_WeightList.Add(int.Parse(array[13]));
			this.m_WeightList.Add(int.Parse(array[14]));
			this.m_WeightList.Add(int.Parse(array[15]));
			this.m_WeightList.Add(int.Parse(array[16]));
			this.m_WeightList.Add(int.Parse(array[17]));
			this.m_WeightList.Add(int.Parse(array[18]));
			this.m_WeightList.Add(int.Parse(array[19]));
			this.m_WeightList.Add(int.Parse(array[20]));
			this.m_WeightList.Add(int.Parse(array[21]));
			this.m_WeightList.Add(int.Parse(array[22]));
			this.m_WeightList.Add(int.Parse(array[23]));
			this.m_WeightList.Add(int.Parse(array[24]));
			this.m_WeightList.Add(int.Parse(array[25]));
			this.m_WeightList.Add(int.Parse(array[26]));
			this.m_WeightList.Add(int.Parse(array[27]));
			this.m_WeightList.Add(int.Parse(array[28]));
			this.m_WeightList.Add(int.Parse(array[29]));
			this.m_WeightList.Add(int.Parse(array[30]));
			this.m_WeightList.Add(int.Parse(array[31]));
			this.m_WeightList.Add(int.Parse(array[32]));
			this.m_WeightList.Add(int.Parse(array[33]));
			this.m_WeightList.Add(int.Parse(array[34]));
			this.m_WeightList.Add(int.Parse(array[35]));
			this.m_WeightList.Add(int.Parse(array[36]));
			this.m_WeightList.Add(int.Parse(array[37]));
			this.m_WeightList.Add(int.Parse(array[38]));
			this.m_WeightList.Add(int.Parse(array[39]));
			this.m_WeightList.Add(int.Parse(array[40]));
			this.m_WeightList.Add(int.Parse(array[41]));
			this.m_WeightList.Add(int.Parse(array[42]));
			this.m_WeightList.Add(int.Parse(array[43]));
			this.m_WeightList.Add(int.Parse(array[44]));
			this.m_WeightList.Add(int.Parse(array[45]));
			this.m_WeightList.Add(int.Parse(array[46]));
			this.m_WeightList.Add(int.Parse(array[47]));
			this.m_WeightList.Add(int.Parse(array[48]));
			this.m_WeightList.Add(int.Parse(array[49]));
			this.m_WeightList.Add(int.Parse(array[50]));
			this.m_WeightList.Add(int.Parse(array[51]));
			this.m_WeightList.Add(int.Parse(array[52]));
			this.m_WeightList.Add(int.Parse(array[53]));
			this.m_WeightList.Add(int.Parse(array[54]));
			this.mIsInit = true;
			// Emptying the stored row after parsing leaves only the list in memory.
			this.dataRow = string.Empty;
		}

		/// <summary>
		/// Raw text kept from a delay-mode Load until Init consumes it.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// True once the weights are in the list; checked by the WeightList getter.
		/// </summary>
		private bool mIsInit;
	}
}
