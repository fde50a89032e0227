/*
 * Parses one tab-separated row of 33 fields into an ID and four integer lists: eight star, weight
 * and multiplier triplets, followed by eight star-level values. Load always takes the ID from
 * field 0. With DataProvider.IsDelayLoad true it keeps the raw row and returns, and the first
 * getter on any list calls Init to parse fields 1 to 32. Without delayed loading, Load parses
 * everything at once and marks the row initialised.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_WarPetRandomStar : IDataUnit
	{
	    /// <summary>
	    /// StarList, m_WeightList and m_AttributeMultiplierList are filled in lockstep from
	    /// interleaved fields, so index i of all three comes from one triplet at fields 1+3i, 2+3i
	    /// and 3+3i; for example, i = 2 reads fields 7, 8 and 9. Each list ends with eight entries.
	    /// </summary>
	    List<int> m_StarList = new List<int>();
        List<int> m_WeightList = new List<int>();
        List<int> m_AttributeMultiplierList = new List<int>();
        /// <summary>
        /// Filled from fields 25 to 32, so entry i comes from field 25+i, giving eight entries
        /// after the triplets.
        /// </summary>
        List<int> m_StarLevelList = new List<int>();
        private string dataRow = string.Empty;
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
		public List<int> StarList
		{
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_StarList;
            }

            set
            {
                m_StarList = value;
            }
        }
        
        public List<int> WeightList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_WeightList;
            }

            set
            {
                m_WeightList = value;
            }
        }
        
        public List<int> AttributeMultiplierList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttributeMultiplierList;
            }

            set
            {
                m_AttributeMultiplierList = value;
            }
        }
        
        public List<int> StarLevelList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_StarLevelList;
            }

            set
            {
                m_StarLevelList = value;
            }
        }
		private int m_ID;
		 
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here; a row with no tab makes
                // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			// Each Add consumes one field in the order star, weight, multiplier, and reordering
			// these lines would shift values between lists. A row shorter than 33 fields throws
			// IndexOutOfRangeException after some entries have already been added.
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_StarList.Add( int.Parse( dataRowArray[1] ));
			m_WeightList.Add( int.Parse( dataRowArray[2] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[3] ));
			m_StarList.Add( int.Parse( dataRowArray[4] ));
			m_WeightList.Add( int.Parse( dataRowArray[5] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[6] ));
			m_StarList.Add( int.Parse( dataRowArray[7] ));
			m_WeightList.Add( int.Parse( dataRowArray[8] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[9] ));
			m_StarList.Add( int.Parse( dataRowArray[10] ));
			m_WeightList.Add( int.Parse( dataRowArray[11] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[12] ));
			m_StarList.Add( int.Parse( dataRowArray[13] ));
			m_WeightList.Add( int.Parse( dataRowArray[14] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[15] ));
			m_StarList.Add( int.Parse( dataRowArray[16] ));
			m_WeightList.Add( int.Parse( dataRowArray[17] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[18] ));
			m_StarList.Add( int.Parse( dataRowArray[19] ));
			m_WeightList.Add( int.Parse( dataRowArray[20] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[21] ));
			m_StarList.Add( int.Parse( dataRowArray[22] ));
			m_WeightList.Add( int.Parse( dataRowArray[23] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[24] ));
			// The last eight fields, 25 through 32, hold the star levels; any field past 32 is
			// ignored.
			m_StarLevelList.Add( int.Parse( dataRowArray[25] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[26] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[27] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[28] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[29] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[30] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[31] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[32] ));
			// Marks the row as parsed so the list getters return the filled lists without calling
			// Init.
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Repeats Load's field mapping except field 0, which Load already parsed, and appends to
		/// the current lists. Emptying dataRow afterwards relies on mIsInit being true, so this
		/// method never splits the empty string, which would yield one field and fail at index 1.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_StarList.Add( int.Parse( dataRowArray[1] ));
			m_WeightList.Add( int.Parse( dataRowArray[2] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[3] ));
			m_StarList.Add( int.Parse( dataRowArray[4] ));
			m_WeightList.Add( int.Parse( dataRowArray[5] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[6] ));
			m_StarList.Add( int.Parse( dataRowArray[7] ));
			m_WeightList.Add( int.Parse( dataRowArray[8] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[9] ));
			m_StarList.Add( int.Parse( dataRowArray[10] ));
			m_WeightList.Add( int.Parse( dataRowArray[11] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[12] ));
			m_StarList.Add( int.Parse( dataRowArray[13] ));
			m_WeightList.Add( int.Parse( dataRowArray[14] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[15] ));
			m_StarList.Add( int.Parse( dataRowArray[16] ));
			m_WeightList.Add( int.Parse( dataRowArray[17] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[18] ));
			m_StarList.Add( int.Parse( dataRowArray[19] ));
			m_WeightList.Add( int.Parse( dataRowArray[20] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[21] ));
			m_StarList.Add( int.Parse( dataRowArray[22] ));
			m_WeightList.Add( int.Parse( dataRowArray[23] ));
			m_AttributeMultiplierList.Add( int.Parse( dataRowArray[24] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[25] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[26] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[27] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[28] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[29] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[30] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[31] ));
			m_StarLevelList.Add( int.Parse( dataRowArray[32] ));
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
