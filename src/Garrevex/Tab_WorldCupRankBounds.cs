/*
 * Holds one row with a key in column 0, five item ids in columns 1 to 5 and five counts in columns
 * 6 to 10. Load parses them at once, or in delay mode keeps the text for Init, which runs on the
 * first read of either list.
 */
namespace Garrevex
{
	public class Tab_WorldCupRankBounds:IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// Index i here pairs with index i of m_ItemCountList: ItemIdList[0] comes from column 1,
		/// and its count, ItemCountList[0], comes from column 6.
		/// </summary>
		private System.Collections.Generic.List<int> m_ItemIdList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_ItemCountList = new System.Collections.Generic.List<int>();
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
		
		public System.Collections.Generic.List<int> ItemIdList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemIdList;
			}
			set
			{
				m_ItemIdList = value;
			}
		}
		
		public System.Collections.Generic.List<int> ItemCountList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ItemCountList;
			}
			set
			{
				m_ItemCountList = value;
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
			// Needs at least 11 fields. A shorter row throws on indexing, and a longer one has its
			// extra fields ignored.
			var array = dataRow.Split('\t');
			m_ID =  int.Parse(array[0]);
			m_ItemIdList.Add( int.Parse(array[1]) );
			m_ItemIdList.Add( int.Parse(array[2]) );
			m_ItemIdList.Add( int.Parse(array[3]) );
			m_ItemIdList.Add( int.Parse(array[4]) );
			m_ItemIdList.Add( int.Parse(array[5]) );
			m_ItemCountList.Add( int.Parse(array[6]) );
			m_ItemCountList.Add( int.Parse(array[7]) );
			m_ItemCountList.Add( int.Parse(array[8]) );
			m_ItemCountList.Add( int.Parse(array[9]) );
			m_ItemCountList.Add( int.Parse(array[10]) );
			mIsInit = true;
		}
		
		public int GetId()
		{
		
			return ID;
			
		}
		
		/// <summary>
		/// Fills both lists in one pass, so reading either list also prepares the other.
		/// </summary>
		void Init()
		{
			var array = dataRow.Split('\t');
			{
				m_ItemIdList.Add( int.Parse(array[1]));
			}
			{
				m_ItemIdList.Add( int.Parse(array[2]));
			}
			{
				m_ItemIdList.Add( int.Parse(array[3]));
			}
			{
				m_ItemIdList.Add( int.Parse(array[4]));
			}
			{
				m_ItemIdList.Add( int.Parse(array[5]));
			}
			{
				m_ItemCountList.Add( int.Parse(array[6]));
			}
			{
				m_ItemCountList.Add( int.Parse(array[7]));
			}
			{
				m_ItemCountList.Add( int.Parse(array[8]));
			}
			{
				m_ItemCountList.Add( int.Parse(array[9]));
			}
			{
				m_ItemCountList.Add( int.Parse(array[10]));
			}
			mIsInit = true;
			this.dataRow = string.Empty;
		}
	}
}
