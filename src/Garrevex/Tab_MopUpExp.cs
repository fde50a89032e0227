/*
 * Parses a row whose column 0 is an ID and whose columns 1 and 2 are two long values collected
 * into ParamList. Parsing happens immediately or, under DataProvider.IsDelayLoad, on the first
 * ParamList read through Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_MopUpExp : IDataUnit
	{
		private int m_ID;

		private List<long> m_ParamList = new List<long>();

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

		public List<long> ParamList
		{
			set
			{
				this.m_ParamList = value;
			}
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ParamList;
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
				// Parsed as long, so values beyond the int range are accepted; ParamList[0] comes
				// from column 1 and ParamList[1] from column 2.
				this.m_ParamList.Add(long.Parse(array[1]));
				this.m_ParamList.Add(long.Parse(array[2]));
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] array = this.dataRow.Split(new char[] { '\t' });
			this.m_ParamList.Add(long.Parse(array[1]));
			this.m_ParamList.Add(long.Parse(array[2]));
			this.mIsInit = true;
			this.dataRow = string.Empty;
		}

		private string dataRow = string.Empty;

		private bool mIsInit;
	}
}
