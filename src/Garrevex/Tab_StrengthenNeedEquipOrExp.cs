/*
 * Holds one eleven-column tab-separated row: an integer ID, a name string, then nine integer
 * columns for icon, type, string id, UI id, activity id, param, event id, function base id and
 * sort id. Load parses every column at once or, under DataProvider.IsDelayLoad, keeps the row with
 * only ID parsed. The first read of any other property calls Init, which parses columns 1 to 10,
 * sets mIsInit and clears the stored text.
 */
using System;

namespace Garrevex
{
    public class Tab_StrengthenNeedEquipOrExp:IDataUnit
    {


		private int m_ID;
		public int ID
		{
			get
			{ return m_ID; } 
			set { m_ID = value;}
		}

		private string m_Name;
		public string Name
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Name;
			} 
			// Assigning before the first read does not mark the row initialised, so under delayed
			// loading the next getter call still runs Init and replaces the assigned value.
			set { m_Name = value;}
		}

		private int m_Icon;
		public int Icon
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Icon;
			} 
			set { m_Icon = value;}
		}

		private int m_Type;
		public int Type
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Type;
			} 
			set { m_Type = value;}
		}

		private int m_StrID;
		public int StrID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_StrID;
			} 
			set { m_StrID = value;}
		}

		private int m_UIID;
		public int UIID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_UIID;
			} 
			set { m_UIID = value;}
		}

		private int m_ActivityID;
		public int ActivityID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_ActivityID;
			} 
			set { m_ActivityID = value;}
		}

		private int m_Param;
		public int Param
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Param;
			} 
			set { m_Param = value;}
		}

		private int m_EventID;
		public int EventID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_EventID;
			} 
			set { m_EventID = value;}
		}

		private int m_FuncBaseID;
		public int FuncBaseID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_FuncBaseID;
			} 
			set { m_FuncBaseID = value;}
		}

		private int m_SortId;
		public int SortId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_SortId;
			} 
			set { m_SortId = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The id is the text before the first tab, so this branch works without splitting
				// the whole row; a row with no tab makes Substring throw because IndexOf returns
				// -1.
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_ID = int.Parse(splits[0]);
			m_Name = splits[1];
			m_Icon = int.Parse(splits[2]);
			m_Type = int.Parse(splits[3]);
			m_StrID = int.Parse(splits[4]);
			m_UIID = int.Parse(splits[5]);
			m_ActivityID = int.Parse(splits[6]);
			m_Param = int.Parse(splits[7]);
			m_EventID = int.Parse(splits[8]);
			m_FuncBaseID = int.Parse(splits[9]);
			// SortId is column 10, the highest index used; extra columns beyond it are ignored,
			// while fewer raise IndexOutOfRangeException.
			m_SortId = int.Parse(splits[10]);
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return ID;
        }

		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_Name = splits[1];
			m_Icon = int.Parse(splits[2]);
			m_Type = int.Parse(splits[3]);
			m_StrID = int.Parse(splits[4]);
			m_UIID = int.Parse(splits[5]);
			m_ActivityID = int.Parse(splits[6]);
			m_Param = int.Parse(splits[7]);
			m_EventID = int.Parse(splits[8]);
			m_FuncBaseID = int.Parse(splits[9]);
			m_SortId = int.Parse(splits[10]);
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_StrengthenNeedEquipOrExpProvider : DataInstance<Tab_StrengthenNeedEquipOrExp>
    {

    }
}
