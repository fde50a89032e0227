/*
 * Holds one row with two integer description ids and a float time, read from four tab-separated
 * columns. Under DataProvider.IsDelayLoad, Load keeps the row and Init parses it on the first read
 * of StrDescIdList or LeftTime; otherwise Load parses it at once.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_NPCPaoPao : IDataUnit
    {
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        public List<int> StrDescIdList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_StrDescIdList;
            }
            set{ m_StrDescIdList = value;}
        }
        public float LeftTime
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_LeftTime;
            }
            set{ m_LeftTime = value;}
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_Id = Int32.Parse(item[0]);
            // Columns 1 and 2 become list entries 0 and 1. For example, the row "5\t300\t301\t2.5"
            // gives Id 5, StrDescIdList [300, 301] and LeftTime 2.5.
            this.m_StrDescIdList.Add(Int32.Parse(item[1]));
            this.m_StrDescIdList.Add(Int32.Parse(item[2]));
            this.m_LeftTime = float.Parse(item[3], CultureInfo.InvariantCulture);
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_Id;
        /// <summary>
        /// Starts empty and is only appended to, so it holds exactly two entries after one parse.
        /// </summary>
        private List<int> m_StrDescIdList = new List<int>();
        private float m_LeftTime;
        
        private bool mIsInit = false;
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_StrDescIdList.Add(Int32.Parse(item[1]));
            this.m_StrDescIdList.Add(Int32.Parse(item[2]));
            this.m_LeftTime = float.Parse(item[3], CultureInfo.InvariantCulture);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
