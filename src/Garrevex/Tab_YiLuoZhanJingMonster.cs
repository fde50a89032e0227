/*
 * Holds one row with a key in column 0 and 24 integers in columns 1 to 24, appended in order to
 * RoleBaseIdList. Load parses them all unless DataProvider.IsDelayLoad is set. In that case only
 * the key is parsed and the raw text is kept, and the first read of RoleBaseIdList runs Init,
 * which parses the 24 values and clears the text.
 */
namespace Garrevex
{
	public class Tab_YiLuoZhanJingMonster:IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// Holds 24 entries once parsed from an empty start: index 0 is column 1 and index 23 is
		/// column 24.
		/// </summary>
		private System.Collections.Generic.List<int> m_RoleBaseIdList = new System.Collections.Generic.List<int>();
		private bool mIsInit;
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
		
		/// <summary>
		/// In delay mode the first read parses the stored row, so a malformed field surfaces here
		/// as a FormatException instead of during Load.
		/// </summary>
		public System.Collections.Generic.List<int> RoleBaseIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_RoleBaseIdList;
			}
			set
			{
				m_RoleBaseIdList = value;
			}
		}
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID =  int.Parse (dataRow.Substring (0,dataRow.IndexOf('\t')));
				return; 
			}
			// Requires at least 25 tab-separated fields. Fewer throw IndexOutOfRangeException, and
			// more are ignored.
			var array = dataRow.Split('\t');
			m_ID =  int.Parse(array[0]);
			m_RoleBaseIdList.Add( int.Parse(array[1]) );
			m_RoleBaseIdList.Add( int.Parse(array[2]) );
			m_RoleBaseIdList.Add( int.Parse(array[3]) );
			m_RoleBaseIdList.Add( int.Parse(array[4]) );
			m_RoleBaseIdList.Add( int.Parse(array[5]) );
			m_RoleBaseIdList.Add( int.Parse(array[6]) );
			m_RoleBaseIdList.Add( int.Parse(array[7]) );
			m_RoleBaseIdList.Add( int.Parse(array[8]) );
			m_RoleBaseIdList.Add( int.Parse(array[9]) );
			m_RoleBaseIdList.Add( int.Parse(array[10]) );
			m_RoleBaseIdList.Add( int.Parse(array[11]) );
			m_RoleBaseIdList.Add( int.Parse(array[12]) );
			m_RoleBaseIdList.Add( int.Parse(array[13]) );
			m_RoleBaseIdList.Add( int.Parse(array[14]) );
			m_RoleBaseIdList.Add( int.Parse(array[15]) );
			m_RoleBaseIdList.Add( int.Parse(array[16]) );
			m_RoleBaseIdList.Add( int.Parse(array[17]) );
			m_RoleBaseIdList.Add( int.Parse(array[18]) );
			m_RoleBaseIdList.Add( int.Parse(array[19]) );
			m_RoleBaseIdList.Add( int.Parse(array[20]) );
			m_RoleBaseIdList.Add( int.Parse(array[21]) );
			m_RoleBaseIdList.Add( int.Parse(array[22]) );
			m_RoleBaseIdList.Add( int.Parse(array[23]) );
			m_RoleBaseIdList.Add( int.Parse(array[24]) );
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return ID;
			
		}
		
		/// <summary>
		/// Reached only through the RoleBaseIdList getter while mIsInit is false. It repeats the
		/// eager column mapping, so both modes give the same list.
		/// </summary>
		void Init()
		{
			var array = dataRow.Split('\t');
			{
				m_RoleBaseIdList.Add( int.Parse(array[1]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[2]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[3]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[4]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[5]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[6]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[7]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[8]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[9]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[10]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[11]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[12]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[13]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[14]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[15]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[16]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[17]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[18]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[19]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[20]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[21]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[22]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[23]));
			}
			{
				m_RoleBaseIdList.Add( int.Parse(array[24]));
			}
			mIsInit = true;
			// Drops the raw row, leaving mIsInit as the only record that parsing has finished.
			this.dataRow = string.Empty;
		}
	}
}
