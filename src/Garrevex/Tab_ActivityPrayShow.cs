/*
 * Holds one row of a 45-column tab-separated table: an ID followed by six groups, each made of an
 * id list and a count list of equal length. The groups widen down the row: the first two take 2
 * ids and 2 counts each, then come groups of 3, 4, 5 and 6, so the sixth group spans columns 33 to
 * 44. A row is either parsed fully in Load or, in delay-load mode, kept as text until the first
 * list getter calls Init. Both parse paths must stay in step column for column.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ActivityPrayShow : IDataUnit
	{
		private string dataRow = string.Empty;
		private int m_ID;
		/// <summary>
		/// Columns 1 and 2; the matching count list follows in columns 3 and 4, so both lists have
		/// two entries.
		/// </summary>
		private List<int> m_FirstRowIDList = new List<int>();
		private List<int> m_FirstRowNumList = new List<int>();
		/// <summary>
		/// Columns 5 and 6, with SecondRowNumList taken from columns 7 and 8.
		/// </summary>
		private List<int> m_SecondRowIDList = new List<int>();
		private List<int> m_SecondRowNumList = new List<int>();
		/// <summary>
		/// Three entries from columns 9 to 11; ThirdRowNumList takes columns 12 to 14.
		/// </summary>
		private List<int> m_ThirdRowIDList = new List<int>();
		private List<int> m_ThirdRowNumList = new List<int>();
		/// <summary>
		/// Four entries from columns 15 to 18; FourRowNumList takes columns 19 to 22.
		/// </summary>
		private List<int> m_FourRowIDList = new List<int>();
		private List<int> m_FourRowNumList = new List<int>();
		/// <summary>
		/// Five entries from columns 23 to 27; FiveRowNumList takes columns 28 to 32.
		/// </summary>
		private List<int> m_FiveRowIDList = new List<int>();
		private List<int> m_FiveRowNumList = new List<int>();
		/// <summary>
		/// Six entries from columns 33 to 38; SixRowNumList takes columns 39 to 44, the last column
		/// read.
		/// </summary>
		private List<int> m_SixRowIDList = new List<int>();
		private List<int> m_SixRowNumList = new List<int>();
        /// <summary>
        /// Set by the eager Load branch or by Init; until then, each list getter parses the row on
        /// first use.
        /// </summary>
        private bool mIsInit = false;

		/// <summary>
		/// ID is filled by Load in both modes, so unlike the lists it never triggers Init.
		/// </summary>
		public int ID
		{
			get { return this.m_ID; }
			set { this.m_ID = value; }
        }

		/// <summary>
		/// As with every list property here, the first read in delay-load mode fills all twelve
		/// lists, not just this one.
		/// </summary>
		public List<int> FirstRowIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FirstRowIDList; 
            }
			set { this.m_FirstRowIDList = value; }
        }

		public List<int> FirstRowNumList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FirstRowNumList; 
            }
			set { this.m_FirstRowNumList = value; }
        }

		public List<int> SecondRowIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_SecondRowIDList; 
            }
			set { this.m_SecondRowIDList = value; }
        }

		public List<int> SecondRowNumList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_SecondRowNumList; 
            }
			set { this.m_SecondRowNumList = value; }
        }

		public List<int> ThirdRowIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_ThirdRowIDList; 
            }
			set { this.m_ThirdRowIDList = value; }
        }

		public List<int> ThirdRowNumList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_ThirdRowNumList; 
            }
			set { this.m_ThirdRowNumList = value; }
        }

		public List<int> FourRowIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FourRowIDList; 
            }
			set { this.m_FourRowIDList = value; }
        }

		public List<int> FourRowNumList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FourRowNumList; 
            }
			set { this.m_FourRowNumList = value; }
        }

		public List<int> FiveRowIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FiveRowIDList; 
            }
			set { this.m_FiveRowIDList = value; }
        }

		public List<int> FiveRowNumList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FiveRowNumList; 
            }
			set { this.m_FiveRowNumList = value; }
        }

		public List<int> SixRowIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_SixRowIDList; 
            }
			set { this.m_SixRowIDList = value; }
        }

		public List<int> SixRowNumList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_SixRowNumList; 
            }
			set { this.m_SixRowNumList = value; }
        }

		/// <summary>
		/// DataProvider.IsDelayLoad is read on each call and decides between storing the row for
		/// later and parsing it now.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;
                // Delay mode stores the row and parses only the ID before the first tab; a row
                // without a tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Eager mode requires at least 45 fields; index 44 is the last one used, and any
				// further fields are ignored.
				string[] strArray = dataRow.Split(new char[] { '\t' });

				m_ID = int.Parse(strArray[0]);
				m_FirstRowIDList.Add(int.Parse(strArray[1]));
				m_FirstRowIDList.Add(int.Parse(strArray[2]));
				m_FirstRowNumList.Add(int.Parse(strArray[3]));
				m_FirstRowNumList.Add(int.Parse(strArray[4]));
				m_SecondRowIDList.Add(int.Parse(strArray[5]));
				m_SecondRowIDList.Add(int.Parse(strArray[6]));
				m_SecondRowNumList.Add(int.Parse(strArray[7]));
				m_SecondRowNumList.Add(int.Parse(strArray[8]));
				m_ThirdRowIDList.Add(int.Parse(strArray[9]));
				m_ThirdRowIDList.Add(int.Parse(strArray[10]));
				m_ThirdRowIDList.Add(int.Parse(strArray[11]));
				m_ThirdRowNumList.Add(int.Parse(strArray[12]));
				m_ThirdRowNumList.Add(int.Parse(strArray[13]));
				m_ThirdRowNumList.Add(int.Parse(strArray[14]));
				// The fourth group begins at column 15, right after the third group's counts end
				// at 14; each later group starts where the previous group's counts stop.
				m_FourRowIDList.Add(int.Parse(strArray[15]));
				m_FourRowIDList.Add(int.Parse(strArray[16]));
				m_FourRowIDList.Add(int.Parse(strArray[17]));
				m_FourRowIDList.Add(int.Parse(strArray[18]));
				m_FourRowNumList.Add(int.Parse(strArray[19]));
				m_FourRowNumList.Add(int.Parse(strArray[20]));
				m_FourRowNumList.Add(int.Parse(strArray[21]));
				m_FourRowNumList.Add(int.Parse(strArray[22]));
				m_FiveRowIDList.Add(int.Parse(strArray[23]));
				m_FiveRowIDList.Add(int.Parse(strArray[24]));
				m_FiveRowIDList.Add(int.Parse(strArray[25]));
				m_FiveRowIDList.Add(int.Parse(strArray[26]));
				m_FiveRowIDList.Add(int.Parse(strArray[27]));
				m_FiveRowNumList.Add(int.Parse(strArray[28]));
				m_FiveRowNumList.Add(int.Parse(strArray[29]));
				m_FiveRowNumList.Add(int.Parse(strArray[30]));
				m_FiveRowNumList.Add(int.Parse(strArray[31]));
				m_FiveRowNumList.Add(int.Parse(strArray[32]));
				m_SixRowIDList.Add(int.Parse(strArray[33]));
				m_SixRowIDList.Add(int.Parse(strArray[34]));
				m_SixRowIDList.Add(int.Parse(strArray[35]));
				m_SixRowIDList.Add(int.Parse(strArray[36]));
				m_SixRowIDList.Add(int.Parse(strArray[37]));
				m_SixRowIDList.Add(int.Parse(strArray[38]));
				m_SixRowNumList.Add(int.Parse(strArray[39]));
				m_SixRowNumList.Add(int.Parse(strArray[40]));
				m_SixRowNumList.Add(int.Parse(strArray[41]));
				m_SixRowNumList.Add(int.Parse(strArray[42]));
				m_SixRowNumList.Add(int.Parse(strArray[43]));
				m_SixRowNumList.Add(int.Parse(strArray[44]));
                mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}
        /// <summary>
        /// Parses columns 1 to 44 exactly as the eager branch does, sets mIsInit so later getters
        /// skip parsing, and empties dataRow to drop the stored text. It appends, so the lists must
        /// still be empty when it runs.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split(new char[] { '\t' });

            m_FirstRowIDList.Add(int.Parse(strArray[1]));
            m_FirstRowIDList.Add(int.Parse(strArray[2]));
            m_FirstRowNumList.Add(int.Parse(strArray[3]));
            m_FirstRowNumList.Add(int.Parse(strArray[4]));
            m_SecondRowIDList.Add(int.Parse(strArray[5]));
            m_SecondRowIDList.Add(int.Parse(strArray[6]));
            m_SecondRowNumList.Add(int.Parse(strArray[7]));
            m_SecondRowNumList.Add(int.Parse(strArray[8]));
            m_ThirdRowIDList.Add(int.Parse(strArray[9]));
            m_ThirdRowIDList.Add(int.Parse(strArray[10]));
            m_ThirdRowIDList.Add(int.Parse(strArray[11]));
            m_ThirdRowNumList.Add(int.Parse(strArray[12]));
            m_ThirdRowNumList.Add(int.Parse(strArray[13]));
            m_ThirdRowNumList.Add(int.Parse(strArray[14]));
            m_FourRowIDList.Add(int.Parse(strArray[15]));
            m_FourRowIDList.Add(int.Parse(strArray[16]));
            m_FourRowIDList.Add(int.Parse(strArray[17]));
            m_FourRowIDList.Add(int.Parse(strArray[18]));
            m_FourRowNumList.Add(int.Parse(strArray[19]));
            m_FourRowNumList.Add(int.Parse(strArray[20]));
            m_FourRowNumList.Add(int.Parse(strArray[21]));
            m_FourRowNumList.Add(int.Parse(strArray[22]));
            m_FiveRowIDList.Add(int.Parse(strArray[23]));
            m_FiveRowIDList.Add(int.Parse(strArray[24]));
            m_FiveRowIDList.Add(int.Parse(strArray[25]));
            m_FiveRowIDList.Add(int.Parse(strArray[26]));
            m_FiveRowIDList.Add(int.Parse(strArray[27]));
            m_FiveRowNumList.Add(int.Parse(strArray[28]));
            m_FiveRowNumList.Add(int.Parse(strArray[29]));
            m_FiveRowNumList.Add(int.Parse(strArray[30]));
            m_FiveRowNumList.Add(int.Parse(strArray[31]));
            m_FiveRowNumList.Add(int.Parse(strArray[32]));
            m_SixRowIDList.Add(int.Parse(strArray[33]));
            m_SixRowIDList.Add(int.Parse(strArray[34]));
            m_SixRowIDList.Add(int.Parse(strArray[35]));
            m_SixRowIDList.Add(int.Parse(strArray[36]));
            m_SixRowIDList.Add(int.Parse(strArray[37]));
            m_SixRowIDList.Add(int.Parse(strArray[38]));
            m_SixRowNumList.Add(int.Parse(strArray[39]));
            m_SixRowNumList.Add(int.Parse(strArray[40]));
            m_SixRowNumList.Add(int.Parse(strArray[41]));
            m_SixRowNumList.Add(int.Parse(strArray[42]));
            m_SixRowNumList.Add(int.Parse(strArray[43]));
            m_SixRowNumList.Add(int.Parse(strArray[44]));
            mIsInit = true;
            dataRow = string.Empty;
        }
	}
	
	public class Tab_ActivityPrayShowProvider : DataInstance<Tab_ActivityPrayShow>
	{
	}
}
