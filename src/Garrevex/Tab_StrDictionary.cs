/*
 * Maps an integer id to a string from a two-column tab-separated row; Load parses both columns at
 * once or, under DataProvider.IsDelayLoad, parses only the id and lets the first read of
 * StrDictionary run Init on the stored row.
 */
using System;

namespace Garrevex
{
    public class Tab_StrDictionary:IDataUnit
    {


		private int m_Id;
		public int Id
		{
			get
			{ return m_Id; } 
			set { m_Id = value;}
		}

		private string m_StrDictionary;
		public string StrDictionary
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_StrDictionary;
			} 
			set { m_StrDictionary = value;}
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
			// Only the second column is kept, so any text after a further tab is dropped.
			m_StrDictionary = splits[1];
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
			m_StrDictionary = splits[1];
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_StrDictionaryProvider : DataInstance<Tab_StrDictionary>
    {

    }
}
