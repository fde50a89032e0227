/*
 * Holds one row of a tab-separated wish table with 15 columns: an ID, ten integer costs, three
 * more integers and one float. Load parses everything at once or, when DataProvider.IsDelayLoad is
 * set, stores the row and parses only the ID. In that case the getters call Init on first access,
 * and Init repeats Load's column mapping and then empties the stored row.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_WishBase : IDataUnit
    {

        private int m_ID;
        /// <summary>
        /// Holds ten entries, from columns 1 to 10 in order, so list index i holds column i + 1.
        /// </summary>
        private List<int> m_ConsumMoneyList = new List<int>();
        private int m_AwardMoney;
        private int m_GratisCount;
        private float m_Addition;
        private int m_AdditionCount;

        

        private string dataRow = string.Empty;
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

        public List<int> ConsumMoneyList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ConsumMoneyList;
            }

            set
            {
                m_ConsumMoneyList = value;
            }
        }

        public int AwardMoney
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AwardMoney;
            }

            set
            {
                m_AwardMoney = value;
            }
        }

        public int GratisCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GratisCount;
            }

            set
            {
                m_GratisCount = value;
            }
        }

        public float Addition
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Addition;
            }

            set
            {
                m_Addition = value;
            }
        }

        public int AdditionCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AdditionCount;
            }

            set
            {
                m_AdditionCount = value;
            }
        }

        public void Load(string dataRow)
        {

            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row such as "3\t100\t..." gives ID 3 here. Every other field stays at its
                // default until a getter calls Init.
                this.m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }



            // Requires at least 15 fields (indexes 0 to 14); a shorter row throws
            // IndexOutOfRangeException at the first missing index.
            string[] columnData = dataRow.Split('\t');

            m_ID = int.Parse(columnData[0]);

            m_ConsumMoneyList.Add(int.Parse(columnData[1]));
            m_ConsumMoneyList.Add(int.Parse(columnData[2]));
            m_ConsumMoneyList.Add(int.Parse(columnData[3]));
            m_ConsumMoneyList.Add(int.Parse(columnData[4]));
            m_ConsumMoneyList.Add(int.Parse(columnData[5]));
            m_ConsumMoneyList.Add(int.Parse(columnData[6]));
            m_ConsumMoneyList.Add(int.Parse(columnData[7]));
            m_ConsumMoneyList.Add(int.Parse(columnData[8]));
            m_ConsumMoneyList.Add(int.Parse(columnData[9]));
            m_ConsumMoneyList.Add(int.Parse(columnData[10]));

            m_AwardMoney = int.Parse(columnData[11]);

            m_GratisCount = int.Parse(columnData[12]);

            // InvariantCulture makes '.' the decimal separator whatever the device culture, so
            // "1.5" parses as 1.5 even where the local culture writes a comma.
            m_Addition = float.Parse(columnData[13], CultureInfo.InvariantCulture);

            m_AdditionCount = int.Parse(columnData[14]);

            mIsInit = true;
        }



        public int GetId()
        {
            return this.ID;
        }


        /// <summary>
        /// Reached only from a getter while mIsInit is false. It skips column 0, which Load already
        /// parsed, and must stay in step with Load's column indexes.
        /// </summary>
        private void Init()
        {
            string[] columnData = dataRow.Split('\t');

            m_ConsumMoneyList.Add(int.Parse(columnData[1]));
            m_ConsumMoneyList.Add(int.Parse(columnData[2]));
            m_ConsumMoneyList.Add(int.Parse(columnData[3]));
            m_ConsumMoneyList.Add(int.Parse(columnData[4]));
            m_ConsumMoneyList.Add(int.Parse(columnData[5]));
            m_ConsumMoneyList.Add(int.Parse(columnData[6]));
            m_ConsumMoneyList.Add(int.Parse(columnData[7]));
            m_ConsumMoneyList.Add(int.Parse(columnData[8]));
            m_ConsumMoneyList.Add(int.Parse(columnData[9]));
            m_ConsumMoneyList.Add(int.Parse(columnData[10]));

            m_AwardMoney = int.Parse(columnData[11]);

            m_GratisCount = int.Parse(columnData[12]);

            m_Addition = float.Parse(columnData[13], CultureInfo.InvariantCulture);

            m_AdditionCount = int.Parse(columnData[14]);

            mIsInit = true;
            // Drops the raw text after parsing; mIsInit being true keeps Init from running on the
            // emptied row.
            dataRow = string.Empty;
        }
    }
}
