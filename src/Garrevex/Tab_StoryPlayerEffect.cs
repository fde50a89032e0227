/*
 * Holds one seven-column tab-separated row: an integer id, five effect ids collected into
 * EffectIdList and a name label string. Load parses all columns eagerly, or under
 * DataProvider.IsDelayLoad keeps the row with only the id parsed and lets Init fill EffectIdList
 * and NameLabel on first access.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_StoryPlayerEffect:IDataUnit
    {


		private int m_Id;
		public int Id
		{
			get
			{ return m_Id; } 
			set { m_Id = value;}
		}

		private List<int> m_EffectIdList = new List<int>();
		public List<int> EffectIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_EffectIdList;
			} 
			set { m_EffectIdList = value;}
		}

		private string m_NameLabel;
		public string NameLabel
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_NameLabel;
			} 
			set { m_NameLabel = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_Id = int.Parse(splits[0]);
			// Columns 1 to 5 become EffectIdList[0] to EffectIdList[4] in order; every column must
			// be an integer, so a blank one throws FormatException rather than being skipped.
			m_EffectIdList.Add(int.Parse(splits[1]));
			m_EffectIdList.Add(int.Parse(splits[2]));
			m_EffectIdList.Add(int.Parse(splits[3]));
			m_EffectIdList.Add(int.Parse(splits[4]));
			m_EffectIdList.Add(int.Parse(splits[5]));
			// The label is column 6, taken verbatim.
			m_NameLabel = splits[6];
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return Id;
        }

		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_EffectIdList.Add(int.Parse(splits[1]));
			m_EffectIdList.Add(int.Parse(splits[2]));
			m_EffectIdList.Add(int.Parse(splits[3]));
			m_EffectIdList.Add(int.Parse(splits[4]));
			m_EffectIdList.Add(int.Parse(splits[5]));
			m_NameLabel = splits[6];
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_StoryPlayerEffectProvider : DataInstance<Tab_StoryPlayerEffect>
    {

    }
}
