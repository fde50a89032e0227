/*
 * Parses one tab-separated text row into a record keyed by column 0, holding a name, four integer
 * settings and fifteen integer ids. Load parses everything immediately or, when
 * DataProvider.IsDelayLoad is true, keeps the row and parses only ID. Each other getter then calls
 * Init on first access, controlled by mIsInit. Tab_ItemCompoundTypeProvider adds no members to
 * DataInstance<Tab_ItemCompoundType>.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ItemCompoundType : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_Page;
		private int m_FirstPage;
		private int m_SecondPage;
		private int m_MenPai;
		/// <summary>
		/// Holds fifteen ids from columns 6 to 20, so CompoundIDList[i] is column 6 + i; for
		/// example, index 14 is column 20.
		/// </summary>
		private List<int> m_CompoundIDList = new List<int>();
		private bool mIsInit;
		public int ID
		{
			get { return m_ID; }
			// ID is set by Load in both modes and never triggers Init.
			set { this.m_ID = value; }
		}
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
			set { this.m_Name = value; }
		}
		public int Page
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Page;
			}
			set { this.m_Page = value; }
		}
		public int FirstPage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FirstPage;
			}
			set { this.m_FirstPage = value; }
		}
		public int SecondPage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SecondPage;
			}
			set { this.m_SecondPage = value; }
		}
		public int MenPai
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MenPai;
			}
			set { this.m_MenPai = value; }
		}
		public List<int> CompoundIDList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CompoundIDList;
			}
			set { this.m_CompoundIDList = value; }
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses only the text before the first tab. A row with no tab makes Substring
				// throw.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			    return;
			}
			// The row needs at least 21 columns (indices 0 to 20). A non-integer cell outside
			// column 1 throws from int.Parse.
			string[] a = dataRow.Split('\t');
			m_ID = int.Parse(a[0]);
			m_Name = a[1];
			m_Page = int.Parse(a[2]);
			m_FirstPage = int.Parse(a[3]);
			m_SecondPage = int.Parse(a[4]);
			m_MenPai = int.Parse(a[5]);
			m_CompoundIDList.Add(int.Parse(a[6]));
			m_CompoundIDList.Add(int.Parse(a[7]));
			m_CompoundIDList.Add(int.Parse(a[8]));
			m_CompoundIDList.Add(int.Parse(a[9]));
			m_CompoundIDList.Add(int.Parse(a[10]));
			m_CompoundIDList.Add(int.Parse(a[11]));
			m_CompoundIDList.Add(int.Parse(a[12]));
			m_CompoundIDList.Add(int.Parse(a[13]));
			m_CompoundIDList.Add(int.Parse(a[14]));
			m_CompoundIDList.Add(int.Parse(a[15]));
			m_CompoundIDList.Add(int.Parse(a[16]));
			m_CompoundIDList.Add(int.Parse(a[17]));
			m_CompoundIDList.Add(int.Parse(a[18]));
			m_CompoundIDList.Add(int.Parse(a[19]));
			m_CompoundIDList.Add(int.Parse(a[20]));
			mIsInit = true;
		}
		
		public int GetId()
		{
		    return ID;
		}
		
		private string dataRow = string.Empty;
		private void Init()
		{
			// Requires dataRow from a delayed Load; an empty row makes a[1] throw. Parse errors
			// surface here rather than in Load.
			string[] a = dataRow.Split('\t');
			m_Name = a[1];
			m_Page = int.Parse(a[2]);
			m_FirstPage = int.Parse(a[3]);
			m_SecondPage = int.Parse(a[4]);
			m_MenPai = int.Parse(a[5]);
			// Appends to the existing list, so the list holds exactly fifteen ids only when it
			// starts empty.
			m_CompoundIDList.Add(int.Parse(a[6]));
			m_CompoundIDList.Add(int.Parse(a[7]));
			m_CompoundIDList.Add(int.Parse(a[8]));
			m_CompoundIDList.Add(int.Parse(a[9]));
			m_CompoundIDList.Add(int.Parse(a[10]));
			m_CompoundIDList.Add(int.Parse(a[11]));
			m_CompoundIDList.Add(int.Parse(a[12]));
			m_CompoundIDList.Add(int.Parse(a[13]));
			m_CompoundIDList.Add(int.Parse(a[14]));
			m_CompoundIDList.Add(int.Parse(a[15]));
			m_CompoundIDList.Add(int.Parse(a[16]));
			m_CompoundIDList.Add(int.Parse(a[17]));
			m_CompoundIDList.Add(int.Parse(a[18]));
			m_CompoundIDList.Add(int.Parse(a[19]));
			m_CompoundIDList.Add(int.Parse(a[20]));
			mIsInit = true;
			// Drops the raw row; mIsInit prevents a second parse.
			dataRow = string.Empty;
		}
	} // end class Tab_ItemCompoundType

	public class Tab_ItemCompoundTypeProvider : DataInstance<Tab_ItemCompoundType>
	{
	} // end class Tab_ItemCompoundTypeProvider

} // end namespace Garrevex
