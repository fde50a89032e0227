/*
 * Holds one row with a name and nine integer options, read from eleven tab-separated columns. Load
 * parses the row at once or, under DataProvider.IsDelayLoad, stores it for Init. Init then fills
 * Name and OptionList on the first read of either.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_OptionType : IDataUnit
    {
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        public string Name
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Name;
            }
            set{ m_Name = value;}
        }
        public List<int> OptionList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_OptionList;
            }
            set{ m_OptionList = value;}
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
            this.m_Name = item[1];
            // Columns 2 through 10 are appended in order, so OptionList[k] comes from column k + 2
            // and the list has nine entries. An empty cell throws FormatException rather than
            // being skipped.
            this.m_OptionList.Add(Int32.Parse(item[2]));
            this.m_OptionList.Add(Int32.Parse(item[3]));
            this.m_OptionList.Add(Int32.Parse(item[4]));
            this.m_OptionList.Add(Int32.Parse(item[5]));
            this.m_OptionList.Add(Int32.Parse(item[6]));
            this.m_OptionList.Add(Int32.Parse(item[7]));
            this.m_OptionList.Add(Int32.Parse(item[8]));
            this.m_OptionList.Add(Int32.Parse(item[9]));
            this.m_OptionList.Add(Int32.Parse(item[10]));
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_Id;
        private string m_Name;
        /// <summary>
        /// Created with the object because parsing appends to it; one parse leaves nine entries.
        /// </summary>
        private List<int> m_OptionList = new List<int>();
        
        private bool mIsInit = false;
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Repeats Load's mapping from the stored row, filling Name and appending the nine options.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_Name = item[1];
            this.m_OptionList.Add(Int32.Parse(item[2]));
            this.m_OptionList.Add(Int32.Parse(item[3]));
            this.m_OptionList.Add(Int32.Parse(item[4]));
            this.m_OptionList.Add(Int32.Parse(item[5]));
            this.m_OptionList.Add(Int32.Parse(item[6]));
            this.m_OptionList.Add(Int32.Parse(item[7]));
            this.m_OptionList.Add(Int32.Parse(item[8]));
            this.m_OptionList.Add(Int32.Parse(item[9]));
            this.m_OptionList.Add(Int32.Parse(item[10]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
