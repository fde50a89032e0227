/*
 * Holds one row of a 13-column tab-separated table with two strings and eleven integers. When
 * DataProvider.IsDelayLoad is set, Load parses only the leading ID and keeps the raw row;
 * otherwise it parses every column. Reading any other property calls Init on first use, which
 * parses columns 1 to 12 and empties the stored row. A setter does not mark the row as parsed, so
 * under delayed loading a value set early is overwritten by the first getter.
 */
using System;

namespace Garrevex
{
	public class Tab_TeamShip : IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// Reading ID never triggers Init; both Load paths set it.
		/// </summary>
		public int ID
		{
			get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		private string dataRow = string.Empty;
		private bool mIsInit;
		

		private string m_Name;
		public string Name
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		private string m_Icon;
		public string Icon
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}

		private int m_Tips;
		public int Tips
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Tips;
			}
			set
			{
				m_Tips = value;
			}
		}

		private int m_FakeObjectID;
		public int FakeObjectID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_FakeObjectID;
			}
			set
			{
				m_FakeObjectID = value;
			}
		}

		private int m_CharMountID;
		public int CharMountID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_CharMountID;
			}
			set
			{
				m_CharMountID = value;
			}
		}

		private int m_GetPathID;
		public int GetPathID
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GetPathID;
			}
			set
			{
				m_GetPathID = value;
			}
		}

		private int m_GetPathItemId;
		public int GetPathItemId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GetPathItemId;
			}
			set
			{
				m_GetPathItemId = value;
			}
		}

		private int m_UnlockType;
		public int UnlockType
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_UnlockType;
			}
			set
			{
				m_UnlockType = value;
			}
		}

		private int m_UnlockParam;
		public int UnlockParam
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_UnlockParam;
			}
			set
			{
				m_UnlockParam = value;
			}
		}

		private int m_StartEffectId;
		public int StartEffectId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_StartEffectId;
			}
			set
			{
				m_StartEffectId = value;
			}
		}

		private int m_EndEffectId;
		public int EndEffectId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_EndEffectId;
			}
			set
			{
				m_EndEffectId = value;
			}
		}

		private int m_EnterEffectId;
		public int EnterEffectId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_EnterEffectId;
			}
			set
			{
				m_EnterEffectId = value;
			}
		}

		/// <summary>
		/// The ID is the text before the first tab, parsed with Int32.Parse. A row with no tab
		/// throws from Substring. A row with fewer than 13 fields throws IndexOutOfRangeException
		/// in whichever parse runs, either here or later in Init.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] resArray = dataRow.Split('\t');
			m_ID = Int32.Parse(resArray[0]);
			m_Name = resArray[1];
			// Name and Icon are copied as the raw field text, so an empty column yields an empty
			// string rather than null.
			m_Icon = resArray[2];
			m_Tips = Int32.Parse(resArray[3]);
			m_FakeObjectID = Int32.Parse(resArray[4]);
			m_CharMountID = Int32.Parse(resArray[5]);
			m_GetPathID = Int32.Parse(resArray[6]);
			m_GetPathItemId = Int32.Parse(resArray[7]);
			m_UnlockType = Int32.Parse(resArray[8]);
			m_UnlockParam = Int32.Parse(resArray[9]);
			m_StartEffectId = Int32.Parse(resArray[10]);
			m_EndEffectId = Int32.Parse(resArray[11]);
			m_EnterEffectId = Int32.Parse(resArray[12]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Skips column 0 because Load has already set the ID. If a parse throws, mIsInit stays
		/// false and dataRow is kept, so the next getter retries the same row.
		/// </summary>
		private void Init()
		{
			string[] resArray = dataRow.Split('\t');
			m_Name = resArray[1];
			m_Icon = resArray[2];
			m_Tips = Int32.Parse(resArray[3]);
			m_FakeObjectID = Int32.Parse(resArray[4]);
			m_CharMountID = Int32.Parse(resArray[5]);
			m_GetPathID = Int32.Parse(resArray[6]);
			m_GetPathItemId = Int32.Parse(resArray[7]);
			m_UnlockType = Int32.Parse(resArray[8]);
			m_UnlockParam = Int32.Parse(resArray[9]);
			m_StartEffectId = Int32.Parse(resArray[10]);
			m_EndEffectId = Int32.Parse(resArray[11]);
			m_EnterEffectId = Int32.Parse(resArray[12]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
	
	/// <summary>
	/// Declares no members of its own, so all its behaviour comes from DataInstance.
	/// </summary>
	public class Tab_TeamShipProvider :  DataInstance<Tab_TeamShip>
	{
	}
}
