/*
 * Parses one five-column tab-separated row into an id, a name and three integers. Parsing is
 * either done eagerly in Load or, when DataProvider.IsDelayLoad is true, deferred to Init on the
 * first getter call other than Id, guarded by mIsInit.
 */
using System;

namespace Garrevex
{
	public class Tab_ItemGiftBase : IDataUnit
	{
		private int m_Id;
		private string m_Name;
		private int m_Type;
		private int m_Param;
		private int m_GiftNum;
		private bool mIsInit;
		public int Id
		{
			get { return m_Id; }
			set { this.m_Id = value; }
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
			set { this.m_Type = value; }
		}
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
			set { this.m_Param = value; }
		}
		public int GiftNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_GiftNum;
			}
			set { this.m_GiftNum = value; }
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			    return;
			}
			// The row needs at least five columns; columns 0, 2, 3 and 4 must be integers or
			// int.Parse throws.
			string[] a = dataRow.Split('\t');
			m_Id = int.Parse(a[0]);
			m_Name = a[1];
			m_Type = int.Parse(a[2]);
			m_Param = int.Parse(a[3]);
			m_GiftNum = int.Parse(a[4]);
			mIsInit = true;
		}
		
		public int GetId()
		{
		    return Id;
		}
		
		private string dataRow = string.Empty;
		private void Init()
		{
			// Requires dataRow from a delayed Load, since an empty row makes a[1] throw. The row
			// is cleared after parsing.
			string[] a = dataRow.Split('\t');
			m_Name = a[1];
			m_Type = int.Parse(a[2]);
			m_Param = int.Parse(a[3]);
			m_GiftNum = int.Parse(a[4]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	} // end class Tab_ItemGiftBase

	public class Tab_ItemGiftBaseProvider : DataInstance<Tab_ItemGiftBase>
	{
	} // end class Tab_ItemGiftBaseProvider

} // end namespace Garrevex
