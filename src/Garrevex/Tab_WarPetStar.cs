/*
 * Parses one tab-separated row into an ID, a Name and an eight-entry StarExpList. Load always
 * reads the ID. When DataProvider.IsDelayLoad is true it keeps the raw row, and the first Name or
 * StarExpList getter runs Init to parse the rest, after which the row is cleared. In eager mode
 * Load parses all ten fields and marks the row initialised.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_WarPetStar : IDataUnit
	{
	    /// <summary>
	    /// Receives fields 2 to 9 in order, so StarExpList[i] comes from field 2+i; for example,
	    /// entry 7 is field 9.
	    /// </summary>
	    List<int> m_StarExpList = new List<int>();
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
		public List<int> StarExpList
		{
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_StarExpList;
            }

            set
            {
                m_StarExpList = value;
            }
        }
        
		private int m_ID;
		private string m_Name;
		 
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_Name = dataRowArray[1];
			m_StarExpList.Add( int.Parse( dataRowArray[2] ));
			m_StarExpList.Add( int.Parse( dataRowArray[3] ));
			m_StarExpList.Add( int.Parse( dataRowArray[4] ));
			m_StarExpList.Add( int.Parse( dataRowArray[5] ));
			m_StarExpList.Add( int.Parse( dataRowArray[6] ));
			m_StarExpList.Add( int.Parse( dataRowArray[7] ));
			m_StarExpList.Add( int.Parse( dataRowArray[8] ));
			m_StarExpList.Add( int.Parse( dataRowArray[9] ));
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Skips field 0, which Load already parsed, and appends to the existing list. mIsInit is
		/// set before dataRow is emptied, so no getter calls Init again.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_Name = dataRowArray[1];
			m_StarExpList.Add( int.Parse( dataRowArray[2] ));
			m_StarExpList.Add( int.Parse( dataRowArray[3] ));
			m_StarExpList.Add( int.Parse( dataRowArray[4] ));
			m_StarExpList.Add( int.Parse( dataRowArray[5] ));
			m_StarExpList.Add( int.Parse( dataRowArray[6] ));
			m_StarExpList.Add( int.Parse( dataRowArray[7] ));
			m_StarExpList.Add( int.Parse( dataRowArray[8] ));
			m_StarExpList.Add( int.Parse( dataRowArray[9] ));
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
