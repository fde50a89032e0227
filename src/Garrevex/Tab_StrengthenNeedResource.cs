/*
 * Holds one six-column tab-separated row: an integer ID, a name, an icon id, two describe values
 * gathered into DescribeList and a function base id. Load parses all of it directly, or under
 * DataProvider.IsDelayLoad keeps the row and parses only the ID, leaving Init to parse the rest on
 * the first read of another property.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_StrengthenNeedResource:IDataUnit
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

		/// <summary>
		/// Gets columns 3 and 4 as its entries; Load and Init append, so the list holds exactly two
		/// only when it is filled once.
		/// </summary>
		private List<int> m_DescribeList = new List<int>();
		public List<int> DescribeList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_DescribeList;
			} 
			set { m_DescribeList = value;}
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

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_ID = int.Parse(splits[0]);
			m_Name = splits[1];
			m_Icon = int.Parse(splits[2]);
			m_DescribeList.Add(int.Parse(splits[3]));
			m_DescribeList.Add(int.Parse(splits[4]));
			m_FuncBaseID = int.Parse(splits[5]);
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
			m_DescribeList.Add(int.Parse(splits[3]));
			m_DescribeList.Add(int.Parse(splits[4]));
			m_FuncBaseID = int.Parse(splits[5]);
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    /// <summary>
    /// Declares no members, so all lookup behaviour comes from
    /// DataInstance&lt;Tab_StrengthenNeedResource&gt;.
    /// </summary>
    public class Tab_StrengthenNeedResourceProvider : DataInstance<Tab_StrengthenNeedResource>
    {

    }
}
