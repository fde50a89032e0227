/*
 * Holds one tab-separated row of a table: an integer key in column 0 and 61 integers in columns 1
 * to 61, gathered in order into DAYList. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is set, parses only the key and keeps the raw text. In that case the
 * first read of DAYList calls Init, which parses the rest and drops the text. mIsInit is the flag
 * both paths set so that the getter parses the row only once.
 */
namespace Garrevex
{
	public class Tab_WorldBossRelifeTime:IDataUnit
	{
		/// <summary>
		/// Key parsed in both load modes, so reading Id never needs Init.
		/// </summary>
		private int m_Id;
		/// <summary>
		/// Filled by Load or Init in column order: index 0 is column 1 and index 60 is column 61.
		/// Created empty here so both paths can Add to it.
		/// </summary>
		private System.Collections.Generic.List<int> m_DAYList = new System.Collections.Generic.List<int>();
		/// <summary>
		/// False until the remaining columns have been parsed; the DAYList getter checks it to
		/// decide whether Init must run first.
		/// </summary>
		private bool mIsInit;
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}
		
		/// <summary>
		/// Reading this may parse the kept row, so in delay mode a malformed field throws on the
		/// first read, long after Load returned.
		/// </summary>
		public System.Collections.Generic.List<int> DAYList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_DAYList;
			}
			set
			{
				m_DAYList = value;
			}
		}
		/// <summary>
		/// Raw row kept between a delayed Load and Init; empty otherwise, and emptied again once
		/// Init has parsed it.
		/// </summary>
		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
			// Delay mode parses only the text before the first tab, so "7\t3\t..." gives Id 7. A
			// row with no tab makes IndexOf return -1, and Substring throws.
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id =  int.Parse (dataRow.Substring (0,dataRow.IndexOf('\t')));
				return; 
			}
			// Eager mode needs at least 62 tab-separated fields or the indexing throws. Fields
			// past index 61 are ignored, and a non-integer field makes int.Parse throw.
			var array = dataRow.Split('\t');
			m_Id =  int.Parse(array[0]);
			m_DAYList.Add( int.Parse(array[1]) );
			m_DAYList.Add( int.Parse(array[2]) );
			m_DAYList.Add( int.Parse(array[3]) );
			m_DAYList.Add( int.Parse(array[4]) );
			m_DAYList.Add( int.Parse(array[5]) );
			m_DAYList.Add( int.Parse(array[6]) );
			m_DAYList.Add( int.Parse(array[7]) );
			m_DAYList.Add( int.Parse(array[8]) );
			m_DAYList.Add( int.Parse(array[9]) );
			m_DAYList.Add( int.Parse(array[10]) );
			m_DAYList.Add( int.Parse(array[11]) );
			m_DAYList.Add( int.Parse(array[12]) );
			m_DAYList.Add( int.Parse(array[13]) );
			m_DAYList.Add( int.Parse(array[14]) );
			m_DAYList.Add( int.Parse(array[15]) );
			m_DAYList.Add( int.Parse(array[16]) );
			m_DAYList.Add( int.Parse(array[17]) );
			m_DAYList.Add( int.Parse(array[18]) );
			m_DAYList.Add( int.Parse(array[19]) );
			m_DAYList.Add( int.Parse(array[20]) );
			m_DAYList.Add( int.Parse(array[21]) );
			m_DAYList.Add( int.Parse(array[22]) );
			m_DAYList.Add( int.Parse(array[23]) );
			m_DAYList.Add( int.Parse(array[24]) );
			m_DAYList.Add( int.Parse(array[25]) );
			m_DAYList.Add( int.Parse(array[26]) );
			m_DAYList.Add( int.Parse(array[27]) );
			m_DAYList.Add( int.Parse(array[28]) );
			m_DAYList.Add( int.Parse(array[29]) );
			m_DAYList.Add( int.Parse(array[30]) );
			m_DAYList.Add( int.Parse(array[31]) );
			m_DAYList.Add( int.Parse(array[32]) );
			m_DAYList.Add( int.Parse(array[33]) );
			m_DAYList.Add( int.Parse(array[34]) );
			m_DAYList.Add( int.Parse(array[35]) );
			m_DAYList.Add( int.Parse(array[36]) );
			m_DAYList.Add( int.Parse(array[37]) );
			m_DAYList.Add( int.Parse(array[38]) );
			m_DAYList.Add( int.Parse(array[39]) );
			m_DAYList.Add( int.Parse(array[40]) );
			m_DAYList.Add( int.Parse(array[41]) );
			m_DAYList.Add( int.Parse(array[42]) );
			m_DAYList.Add( int.Parse(array[43]) );
			m_DAYList.Add( int.Parse(array[44]) );
			m_DAYList.Add( int.Parse(array[45]) );
			m_DAYList.Add( int.Parse(array[46]) );
			m_DAYList.Add( int.Parse(array[47]) );
			m_DAYList.Add( int.Parse(array[48]) );
			m_DAYList.Add( int.Parse(array[49]) );
			m_DAYList.Add( int.Parse(array[50]) );
			m_DAYList.Add( int.Parse(array[51]) );
			m_DAYList.Add( int.Parse(array[52]) );
			m_DAYList.Add( int.Parse(array[53]) );
			m_DAYList.Add( int.Parse(array[54]) );
			m_DAYList.Add( int.Parse(array[55]) );
			m_DAYList.Add( int.Parse(array[56]) );
			m_DAYList.Add( int.Parse(array[57]) );
			m_DAYList.Add( int.Parse(array[58]) );
			m_DAYList.Add( int.Parse(array[59]) );
			m_DAYList.Add( int.Parse(array[60]) );
			m_DAYList.Add( int.Parse(array[61]) );
			mIsInit = true;
		}
		
		/// <summary>
		/// Returns the key without calling Init, so it is cheap to call on rows still in delay
		/// mode.
		/// </summary>
		public int GetId()
		{
		
			return Id;
			
		}
		
		/// <summary>
		/// Runs only from the DAYList getter while mIsInit is false. It re-splits the kept row and
		/// appends columns 1 to 61 exactly as the eager branch of Load does, so both modes yield
		/// the same list.
		/// </summary>
		void Init()
		{
			var array = dataRow.Split('\t');
			{
				m_DAYList.Add( int.Parse(array[1]));
			}
			{
				m_DAYList.Add( int.Parse(array[2]));
			}
			{
				m_DAYList.Add( int.Parse(array[3]));
			}
			{
				m_DAYList.Add( int.Parse(array[4]));
			}
			{
				m_DAYList.Add( int.Parse(array[5]));
			}
			{
				m_DAYList.Add( int.Parse(array[6]));
			}
			{
				m_DAYList.Add( int.Parse(array[7]));
			}
			{
				m_DAYList.Add( int.Parse(array[8]));
			}
			{
				m_DAYList.Add( int.Parse(array[9]));
			}
			{
				m_DAYList.Add( int.Parse(array[10]));
			}
			{
				m_DAYList.Add( int.Parse(array[11]));
			}
			{
				m_DAYList.Add( int.Parse(array[12]));
			}
			{
				m_DAYList.Add( int.Parse(array[13]));
			}
			{
				m_DAYList.Add( int.Parse(array[14]));
			}
			{
				m_DAYList.Add( int.Parse(array[15]));
			}
			{
				m_DAYList.Add( int.Parse(array[16]));
			}
			{
				m_DAYList.Add( int.Parse(array[17]));
			}
			{
				m_DAYList.Add( int.Parse(array[18]));
			}
			{
				m_DAYList.Add( int.Parse(array[19]));
			}
			{
				m_DAYList.Add( int.Parse(array[20]));
			}
			{
				m_DAYList.Add( int.Parse(array[21]));
			}
			{
				m_DAYList.Add( int.Parse(array[22]));
			}
			{
				m_DAYList.Add( int.Parse(array[23]));
			}
			{
				m_DAYList.Add( int.Parse(array[24]));
			}
			{
				m_DAYList.Add( int.Parse(array[25]));
			}
			{
				m_DAYList.Add( int.Parse(array[26]));
			}
			{
				m_DAYList.Add( int.Parse(array[27]));
			}
			{
				m_DAYList.Add( int.Parse(array[28]));
			}
			{
				m_DAYList.Add( int.Parse(array[29]));
			}
			{
				m_DAYList.Add( int.Parse(array[30]));
			}
			{
				m_DAYList.Add( int.Parse(array[31]));
			}
			{
				m_DAYList.Add( int.Parse(array[32]));
			}
			{
				m_DAYList.Add( int.Parse(array[33]));
			}
			{
				m_DAYList.Add( int.Parse(array[34]));
			}
			{
				m_DAYList.Add( int.Parse(array[35]));
			}
			{
				m_DAYList.Add( int.Parse(array[36]));
			}
			{
				m_DAYList.Add( int.Parse(array[37]));
			}
			{
				m_DAYList.Add( int.Parse(array[38]));
			}
			{
				m_DAYList.Add( int.Parse(array[39]));
			}
			{
				m_DAYList.Add( int.Parse(array[40]));
			}
			{
				m_DAYList.Add( int.Parse(array[41]));
			}
			{
				m_DAYList.Add( int.Parse(array[42]));
			}
			{
				m_DAYList.Add( int.Parse(array[43]));
			}
			{
				m_DAYList.Add( int.Parse(array[44]));
			}
			{
				m_DAYList.Add( int.Parse(array[45]));
			}
			{
				m_DAYList.Add( int.Parse(array[46]));
			}
			{
				m_DAYList.Add( int.Parse(array[47]));
			}
			{
				m_DAYList.Add( int.Parse(array[48]));
			}
			{
				m_DAYList.Add( int.Parse(array[49]));
			}
			{
				m_DAYList.Add( int.Parse(array[50]));
			}
			{
				m_DAYList.Add( int.Parse(array[51]));
			}
			{
				m_DAYList.Add( int.Parse(array[52]));
			}
			{
				m_DAYList.Add( int.Parse(array[53]));
			}
			{
				m_DAYList.Add( int.Parse(array[54]));
			}
			{
				m_DAYList.Add( int.Parse(array[55]));
			}
			{
				m_DAYList.Add( int.Parse(array[56]));
			}
			{
				m_DAYList.Add( int.Parse(array[57]));
			}
			{
				m_DAYList.Add( int.Parse(array[58]));
			}
			{
				m_DAYList.Add( int.Parse(array[59]));
			}
			{
				m_DAYList.Add( int.Parse(array[60]));
			}
			{
				m_DAYList.Add( int.Parse(array[61]));
			}
			// From here on the flag keeps Init from running again. A second run could not succeed
			// anyway, since the cleared text splits into a single field and array[1] would throw.
			mIsInit = true;
			// Releases the raw row once its values live in DAYList.
			this.dataRow = string.Empty;
		}
	}
}
