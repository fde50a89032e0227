/*
 * Holds one row of a tab-separated table: ID and StarNum in columns 0 and 1, three attribute id
 * and value pairs in columns 2 to 7, and EffectID in column 8. AttrIDList[i] and AttrValueList[i]
 * form pair i. In delay-load mode Load parses only the ID, and Init parses the rest on first read.
 */
using System.Collections.Generic;
namespace Garrevex
{
	public class Tab_StarAttribute : IDataUnit
	{
		private int m_ID;
		public int ID
		{
			set
			{
				m_ID = value;
			}
			get
			{
				return m_ID;
			}
		}

		private int m_StarNum;
		public int StarNum
		{
			set
			{
				m_StarNum = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StarNum;
			}
		}

		private List<int> m_AttrIDList = new List<int>();
		public List<int> AttrIDList
		{
			set
			{
				m_AttrIDList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrIDList;
			}
		}

		private List<int> m_AttrValueList = new List<int>();
		public List<int> AttrValueList
		{
			set
			{
				m_AttrValueList = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_AttrValueList;
			}
		}

		private int m_EffectID;
		public int EffectID
		{
			set
			{
				m_EffectID = value;
			}
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_EffectID;
			}
		}

		private bool mIsInit = false;
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] data = dataRow.Split('\t');
			m_ID = int.Parse(data[0]);
			m_StarNum = int.Parse(data[1]);
			// Pair i reads columns 2+2i and 3+2i, so the last pair uses columns 6 and 7 and
			// EffectID follows at 8; a row needs nine columns.
			m_AttrIDList.Add(int.Parse(data[2]));
			m_AttrValueList.Add(int.Parse(data[3]));
			m_AttrIDList.Add(int.Parse(data[4]));
			m_AttrValueList.Add(int.Parse(data[5]));
			m_AttrIDList.Add(int.Parse(data[6]));
			m_AttrValueList.Add(int.Parse(data[7]));
			m_EffectID = int.Parse(data[8]);
			mIsInit = true;
		}
		public int GetId()
		{
			return this.ID;
		}

		private void Init()
		{
			string[] data = dataRow.Split('\t');
			m_StarNum = int.Parse(data[1]);
			m_AttrIDList.Add(int.Parse(data[2]));
			m_AttrValueList.Add(int.Parse(data[3]));
			m_AttrIDList.Add(int.Parse(data[4]));
			m_AttrValueList.Add(int.Parse(data[5]));
			m_AttrIDList.Add(int.Parse(data[6]));
			m_AttrValueList.Add(int.Parse(data[7]));
			m_EffectID = int.Parse(data[8]);
			this.mIsInit = true;
			// Emptying the kept row releases it; mIsInit already prevents a second parse.
			this.dataRow = string.Empty;
		}
	}
}
