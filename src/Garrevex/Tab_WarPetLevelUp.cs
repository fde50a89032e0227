/*
 * Parses one tab-separated row into an ID, a PetExp value and two four-entry integer lists, either
 * immediately or on first use. Load always takes the ID from the first column. When
 * DataProvider.IsDelayLoad is true, Load stores the row and returns, and the first PetExp,
 * AttrIdList or AttrValList getter calls Init to parse the rest. Init then sets mIsInit and
 * empties the stored row, so later getters skip it.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_WarPetLevelUp : IDataUnit
	{
	    /// <summary>
	    /// Columns 2 to 5 fill this list in order and columns 6 to 9 fill m_AttrValList, so a row
	    /// needs at least ten columns; entry i of each list comes from column 2+i and 6+i
	    /// respectively.
	    /// </summary>
	    List<int> m_AttrIdList = new List<int>();
        List<int> m_AttrValList = new List<int>();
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
		
		public int PetExp
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_PetExp;
			}
			set
			{
				m_PetExp = value;
			}
		}
		public List<int> AttrIdList
		{
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }

            set
            {
                m_AttrIdList = value;
            }
        }
        
        public List<int> AttrValList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrValList;
            }

            set
            {
                m_AttrValList = value;
            }
        }
		private int m_ID;
		private int m_PetExp;
		 
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			// In this eager path every column is parsed now and mIsInit becomes true, so no getter
			// calls Init. A row with fewer than ten fields throws IndexOutOfRangeException
			// partway, after the earlier list entries have already been added.
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_PetExp = int.Parse( dataRowArray[1] ); 
			m_AttrIdList.Add( int.Parse( dataRowArray[2] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[3] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[4] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[5] ));
			m_AttrValList.Add( int.Parse( dataRowArray[6] ));
			m_AttrValList.Add( int.Parse( dataRowArray[7] ));
			m_AttrValList.Add( int.Parse( dataRowArray[8] ));
			m_AttrValList.Add( int.Parse( dataRowArray[9] ));
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Skips column 0 because Load already stored the ID. Clearing dataRow afterwards is
		/// harmless only because mIsInit is now true: splitting the empty string yields a single
		/// field, and index 1 would throw.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_PetExp = int.Parse( dataRowArray[1] ); 
			m_AttrIdList.Add( int.Parse( dataRowArray[2] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[3] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[4] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[5] ));
			m_AttrValList.Add( int.Parse( dataRowArray[6] ));
			m_AttrValList.Add( int.Parse( dataRowArray[7] ));
			m_AttrValList.Add( int.Parse( dataRowArray[8] ));
			m_AttrValList.Add( int.Parse( dataRowArray[9] ));
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
