/*
 * Parses one tab-separated text row into an effect record keyed by the integer in column 0. The
 * record holds ints, strings, flags read from text, and a block of sixteen integer parameters.
 * Load fills every field at once or, when DataProvider.IsDelayLoad is true, keeps the raw row and
 * parses only ImpactID. Each other getter then calls Init on first access, guarded by the mIsInit
 * flag. Tab_ImpactProvider adds no members to DataInstance<Tab_Impact>.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_Impact : IDataUnit
	{
		private int m_ImpactID;
		private string m_Name;
		private int m_DescribeID;
		private bool m_InDatabase;
		private bool m_ElapseOffline;
		private int m_Duration;
		private int m_SortId;
		private int m_ShowType;
		private int m_MaxOverlayCount;
		private bool m_IsNeedNoticeClient;
		private string m_BuffIcon;
		private int m_BuffType;
		private bool m_IsLimitSkill;
		private int m_threat;
		private int m_LogicID;
		private int m_EffectId;
		private bool m_KeepEffect;
		private int m_MutexcollectionId;
		private int m_Mutexpriority;
		/// <summary>
		/// Holds sixteen integers from columns 19 to 34, so ParamValue_List[i] comes from column 19
		/// + i; for example, index 3 is column 22.
		/// </summary>
		private List<int> m_ParamValue_List = new List<int>();
		private bool m_CanSynchronization;
		private int m_RefreshID;
		private int m_RemoveType;
		/// <summary>
		/// Stays false until columns 1 to 37 have been parsed by an eager Load or by Init; no
		/// setter changes it.
		/// </summary>
		private bool mIsInit;
		public int ImpactID
		{
			// ImpactID is set by Load in both modes and never calls Init, so reading it does not
			// force a delayed row to be parsed.
			get { return m_ImpactID; }
			set { this.m_ImpactID = value; }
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
			// Setters leave mIsInit untouched. In delay mode, a value set before the first getter
			// call is replaced when that getter runs Init.
			set { this.m_Name = value; }
		}
		public int DescribeID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DescribeID;
			}
			set { this.m_DescribeID = value; }
		}
		public bool InDatabase
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_InDatabase;
			}
			set { this.m_InDatabase = value; }
		}
		public bool ElapseOffline
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ElapseOffline;
			}
			set { this.m_ElapseOffline = value; }
		}
		public int Duration
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Duration;
			}
			set { this.m_Duration = value; }
		}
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
			set { this.m_SortId = value; }
		}
		public int ShowType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ShowType;
			}
			set { this.m_ShowType = value; }
		}
		public int MaxOverlayCount
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MaxOverlayCount;
			}
			set { this.m_MaxOverlayCount = value; }
		}
		public bool IsNeedNoticeClient
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsNeedNoticeClient;
			}
			set { this.m_IsNeedNoticeClient = value; }
		}
		public string BuffIcon
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BuffIcon;
			}
			set { this.m_BuffIcon = value; }
		}
		public int BuffType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_BuffType;
			}
			set { this.m_BuffType = value; }
		}
		public bool IsLimitSkill
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IsLimitSkill;
			}
			set { this.m_IsLimitSkill = value; }
		}
		public int threat
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_threat;
			}
			set { this.m_threat = value; }
		}
		public int LogicID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LogicID;
			}
			set { this.m_LogicID = value; }
		}
		public int EffectId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_EffectId;
			}
			set { this.m_EffectId = value; }
		}
		public bool KeepEffect
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_KeepEffect;
			}
			set { this.m_KeepEffect = value; }
		}
		public int MutexcollectionId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MutexcollectionId;
			}
			set { this.m_MutexcollectionId = value; }
		}
		public int Mutexpriority
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Mutexpriority;
			}
			set { this.m_Mutexpriority = value; }
		}
		public List<int> ParamValue_List
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				// The list object itself is returned, so changes a caller makes to it are seen by
				// every later reader of this record.
				return m_ParamValue_List;
			}
			set { this.m_ParamValue_List = value; }
		}
		public bool CanSynchronization
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_CanSynchronization;
			}
			set { this.m_CanSynchronization = value; }
		}
		public int RefreshID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RefreshID;
			}
			set { this.m_RefreshID = value; }
		}
		public int RemoveType
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RemoveType;
			}
			set { this.m_RemoveType = value; }
		}
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text up to the first tab is parsed here. A row without a tab makes
				// IndexOf return -1 and Substring throw.
				m_ImpactID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			    return;
			}
			// The row needs at least 38 columns (indices 0 to 37). Any numeric cell that is empty
			// or outside the int range throws from int.Parse.
			string[] a = dataRow.Split('\t');
			m_ImpactID = int.Parse(a[0]);
			m_Name = a[1];
			m_DescribeID = int.Parse(a[2]);
			// A flag is true only when its cell upper-cases to "TRUE", so "true" and "True" also
			// count. Any other text, such as "1", "yes" or an empty cell, gives false without
			// throwing.
			m_InDatabase = a[3].ToUpper().Equals("TRUE") ? true : false;
			m_ElapseOffline = a[4].ToUpper().Equals("TRUE") ? true : false;
			m_Duration = int.Parse(a[5]);
			m_SortId = int.Parse(a[6]);
			m_ShowType = int.Parse(a[7]);
			m_MaxOverlayCount = int.Parse(a[8]);
			m_IsNeedNoticeClient = a[9].ToUpper().Equals("TRUE") ? true : false;
			m_BuffIcon = a[10];
			m_BuffType = int.Parse(a[11]);
			m_IsLimitSkill = a[12].ToUpper().Equals("TRUE") ? true : false;
			m_threat = int.Parse(a[13]);
			m_LogicID = int.Parse(a[14]);
			m_EffectId = int.Parse(a[15]);
			m_KeepEffect = a[16].ToUpper().Equals("TRUE") ? true : false;
			m_MutexcollectionId = int.Parse(a[17]);
			m_Mutexpriority = int.Parse(a[18]);
			// Adds the parameters in column order; a row with 5, 0, 12 in columns 19 to 21 starts
			// ParamValue_List as [5, 0, 12, ...].
			m_ParamValue_List.Add(int.Parse(a[19]));
			m_ParamValue_List.Add(int.Parse(a[20]));
			m_ParamValue_List.Add(int.Parse(a[21]));
			m_ParamValue_List.Add(int.Parse(a[22]));
			m_ParamValue_List.Add(int.Parse(a[23]));
			m_ParamValue_List.Add(int.Parse(a[24]));
			m_ParamValue_List.Add(int.Parse(a[25]));
			m_ParamValue_List.Add(int.Parse(a[26]));
			m_ParamValue_List.Add(int.Parse(a[27]));
			m_ParamValue_List.Add(int.Parse(a[28]));
			m_ParamValue_List.Add(int.Parse(a[29]));
			m_ParamValue_List.Add(int.Parse(a[30]));
			m_ParamValue_List.Add(int.Parse(a[31]));
			m_ParamValue_List.Add(int.Parse(a[32]));
			m_ParamValue_List.Add(int.Parse(a[33]));
			m_ParamValue_List.Add(int.Parse(a[34]));
			// Columns 35 to 37 follow the parameter block. Adding or removing a parameter column
			// would shift which cells these three fields read.
			m_CanSynchronization = a[35].ToUpper().Equals("TRUE") ? true : false;
			m_RefreshID = int.Parse(a[36]);
			m_RemoveType = int.Parse(a[37]);
			mIsInit = true;
		}
		
		/// <summary>
		/// Returns the key through ImpactID, which does not call Init, so collecting ids leaves
		/// delayed rows unparsed.
		/// </summary>
		public int GetId()
		{
		    return ImpactID;
		}
		
		private string dataRow = string.Empty;
		private void Init()
		{
			// Requires the row stored by a delayed Load. On an empty dataRow, Split yields one
			// element and a[1] throws.
			string[] a = dataRow.Split('\t');
			m_Name = a[1];
			m_DescribeID = int.Parse(a[2]);
			m_InDatabase = a[3].ToUpper().Equals("TRUE") ? true : false;
			m_ElapseOffline = a[4].ToUpper().Equals("TRUE") ? true : false;
			m_Duration = int.Parse(a[5]);
			m_SortId = int.Parse(a[6]);
			m_ShowType = int.Parse(a[7]);
			m_MaxOverlayCount = int.Parse(a[8]);
			m_IsNeedNoticeClient = a[9].ToUpper().Equals("TRUE") ? true : false;
			m_BuffIcon = a[10];
			m_BuffType = int.Parse(a[11]);
			m_IsLimitSkill = a[12].ToUpper().Equals("TRUE") ? true : false;
			m_threat = int.Parse(a[13]);
			m_LogicID = int.Parse(a[14]);
			m_EffectId = int.Parse(a[15]);
			m_KeepEffect = a[16].ToUpper().Equals("TRUE") ? true : false;
			m_MutexcollectionId = int.Parse(a[17]);
			m_Mutexpriority = int.Parse(a[18]);
			// If a cell fails to parse, mIsInit stays false and dataRow is kept. The next getter
			// then runs Init again from column 1 and appends the parameters again to whatever the
			// list already holds.
			m_ParamValue_List.Add(int.Parse(a[19]));
			m_ParamValue_List.Add(int.Parse(a[20]));
			m_ParamValue_List.Add(int.Parse(a[21]));
			m_ParamValue_List.Add(int.Parse(a[22]));
			m_ParamValue_List.Add(int.Parse(a[23]));
			m_ParamValue_List.Add(int.Parse(a[24]));
			m_ParamValue_List.Add(int.Parse(a[25]));
			m_ParamValue_List.Add(int.Parse(a[26]));
			m_ParamValue_List.Add(int.Parse(a[27]));
			m_ParamValue_List.Add(int.Parse(a[28]));
			m_ParamValue_List.Add(int.Parse(a[29]));
			m_ParamValue_List.Add(int.Parse(a[30]));
			m_ParamValue_List.Add(int.Parse(a[31]));
			m_ParamValue_List.Add(int.Parse(a[32]));
			m_ParamValue_List.Add(int.Parse(a[33]));
			m_ParamValue_List.Add(int.Parse(a[34]));
			m_CanSynchronization = a[35].ToUpper().Equals("TRUE") ? true : false;
			m_RefreshID = int.Parse(a[36]);
			m_RemoveType = int.Parse(a[37]);
			mIsInit = true;
			// Releases the raw string after parsing; mIsInit keeps Init from running a second
			// time.
			dataRow = string.Empty;
		}
	} // end class Tab_Impact

	public class Tab_ImpactProvider : DataInstance<Tab_Impact>
	{
	} // end class Tab_ImpactProvider

} // end namespace Garrevex
