/*
 * Maps one tab-separated row of nine columns onto an int ID, a name string, a two-entry int list
 * and five ints. Load takes ID from column 0 in both modes. Under DataProvider.IsDelayLoad it
 * stores the row and leaves the other columns to Init, which every getter except ID calls on its
 * first read. Init parses columns 1 to 8 just as the eager path of Load does, marks the row done
 * and drops the stored text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_YingYanBase : IDataUnit
    {
        private int m_ID;

        /// <summary>
        /// Has no Init check, because Load fills ID in both modes.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Column 1 is copied as text, with no trimming or conversion.
        /// </summary>
        private string m_Name;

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
            set { m_Name = value; }
        }

        private int m_Time;

        public int Time
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Time; 
            }
            set { m_Time = value; }
        }

        private int m_QuestCount;

        public int QuestCount
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_QuestCount; 
            }
            set { m_QuestCount = value; }
        }

        /// <summary>
        /// Two entries, from columns 4 and 5 in that order.
        /// </summary>
        private List<int> m_NumberList = new List<int>();

        public List<int> NumberList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NumberList; 
            }
            // Assigning does not mark the row parsed, so a pending Init still appends columns 4
            // and 5 to the list assigned here.
            set { m_NumberList = value; }
        }

        private int m_Exp;

        public int Exp
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp; 
            }
            set { m_Exp = value; }
        }

        private int m_BindMoney;

        public int BindMoney
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BindMoney; 
            }
            set { m_BindMoney = value; }
        }

        private int m_PigCount;

        public int PigCount
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PigCount; 
            }
            set { m_PigCount = value; }
        }


        private string dataRow = string.Empty;
        /// <summary>
        /// Guards the getters so Init runs at most once; a second run would add duplicate entries
        /// to NumberList.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// The eager path needs at least nine columns; fewer make the indexing throw, and
        /// non-numeric text makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // A row with no tab makes IndexOf return -1, and Substring then throws.
                int firstTab = dataRow.IndexOf('\t');
                m_ID = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			var temp = dataRow.Split('\t');
						m_ID = (int.Parse(temp[0]));
			m_Name = temp[1];
			m_Time = int.Parse(temp[2]);
			m_QuestCount = int.Parse(temp[3]);
			m_NumberList.Add(int.Parse(temp[4]));
			m_NumberList.Add(int.Parse(temp[5]));
			m_Exp = int.Parse(temp[6]);
			m_BindMoney = int.Parse(temp[7]);
			m_PigCount = int.Parse(temp[8]);
			mIsInit = true;
        }

        public int GetId() { return ID; }

        /// <summary>
        /// Must match the eager column mapping in Load, so that delayed and eager loading give the
        /// same values.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_Name = temp[1];
			m_Time = int.Parse(temp[2]);
			m_QuestCount = int.Parse(temp[3]);
			m_NumberList.Add(int.Parse(temp[4]));
			m_NumberList.Add(int.Parse(temp[5]));
			m_Exp = int.Parse(temp[6]);
			m_BindMoney = int.Parse(temp[7]);
			m_PigCount = int.Parse(temp[8]);
			mIsInit = true;
			// Drops the raw row after parsing; mIsInit now stops a re-split of the empty string.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds Tab_YingYanBase to the generic DataInstance container.
    /// </summary>
    public class Tab_YingYanBaseProvider : DataInstance<Tab_YingYanBase> { }
}
