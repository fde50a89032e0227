/*
 * Holds one row whose Id is followed by thirty integer columns, collected in order into
 * ParamTypeList so that list index i holds column i + 1. Load parses all thirty at once unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the raw row and parses only Id. The first
 * read of ParamTypeList then calls Init to fill the list and clear the row. mIsInit records which
 * of the two states the instance is in.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;
    
    public class Tab_CommonItemParamTypeList : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        /// <summary>
        /// Created empty with the instance; each parse appends thirty values to it.
        /// </summary>
        private List<int> m_ParamTypeList = new List<int>();
        
        private bool mIsInit;
        
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        public List<int> ParamTypeList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Returns the list itself, not a copy, so callers that change it change the row
                // for every other reader.
                return this.m_ParamTypeList;
            }
            set
            {
                // Replacing the list before the first read in delayed mode does not stop Init from
                // running; Init then appends the thirty values to the replacement list.
                this.m_ParamTypeList = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // e.g. "15\t0\t2\t..." yields Id 15, while the thirty parameter columns stay
                // unparsed in dataRow.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row must have at least thirty-one columns. An empty or non-numeric value among
            // columns 1 to 30 makes int.Parse throw FormatException and leaves the list partly
            // filled.
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_ParamTypeList.Add(int.Parse(data[1]));
            this.m_ParamTypeList.Add(int.Parse(data[2]));
            this.m_ParamTypeList.Add(int.Parse(data[3]));
            this.m_ParamTypeList.Add(int.Parse(data[4]));
            this.m_ParamTypeList.Add(int.Parse(data[5]));
            this.m_ParamTypeList.Add(int.Parse(data[6]));
            this.m_ParamTypeList.Add(int.Parse(data[7]));
            this.m_ParamTypeList.Add(int.Parse(data[8]));
            this.m_ParamTypeList.Add(int.Parse(data[9]));
            this.m_ParamTypeList.Add(int.Parse(data[10]));
            this.m_ParamTypeList.Add(int.Parse(data[11]));
            this.m_ParamTypeList.Add(int.Parse(data[12]));
            this.m_ParamTypeList.Add(int.Parse(data[13]));
            this.m_ParamTypeList.Add(int.Parse(data[14]));
            this.m_ParamTypeList.Add(int.Parse(data[15]));
            this.m_ParamTypeList.Add(int.Parse(data[16]));
            this.m_ParamTypeList.Add(int.Parse(data[17]));
            this.m_ParamTypeList.Add(int.Parse(data[18]));
            this.m_ParamTypeList.Add(int.Parse(data[19]));
            this.m_ParamTypeList.Add(int.Parse(data[20]));
            this.m_ParamTypeList.Add(int.Parse(data[21]));
            this.m_ParamTypeList.Add(int.Parse(data[22]));
            this.m_ParamTypeList.Add(int.Parse(data[23]));
            this.m_ParamTypeList.Add(int.Parse(data[24]));
            this.m_ParamTypeList.Add(int.Parse(data[25]));
            this.m_ParamTypeList.Add(int.Parse(data[26]));
            this.m_ParamTypeList.Add(int.Parse(data[27]));
            this.m_ParamTypeList.Add(int.Parse(data[28]));
            this.m_ParamTypeList.Add(int.Parse(data[29]));
            this.m_ParamTypeList.Add(int.Parse(data[30]));
            // Set only after all thirty Adds succeed, so a parse failure leaves mIsInit false.
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Column 0 is skipped since m_Id already holds it; indices 1 to 30 must match Load
            // exactly.
            string[] data = dataRow.Split('\t');
            this.m_ParamTypeList.Add(int.Parse(data[1]));
            this.m_ParamTypeList.Add(int.Parse(data[2]));
            this.m_ParamTypeList.Add(int.Parse(data[3]));
            this.m_ParamTypeList.Add(int.Parse(data[4]));
            this.m_ParamTypeList.Add(int.Parse(data[5]));
            this.m_ParamTypeList.Add(int.Parse(data[6]));
            this.m_ParamTypeList.Add(int.Parse(data[7]));
            this.m_ParamTypeList.Add(int.Parse(data[8]));
            this.m_ParamTypeList.Add(int.Parse(data[9]));
            this.m_ParamTypeList.Add(int.Parse(data[10]));
            this.m_ParamTypeList.Add(int.Parse(data[11]));
            this.m_ParamTypeList.Add(int.Parse(data[12]));
            this.m_ParamTypeList.Add(int.Parse(data[13]));
            this.m_ParamTypeList.Add(int.Parse(data[14]));
            this.m_ParamTypeList.Add(int.Parse(data[15]));
            this.m_ParamTypeList.Add(int.Parse(data[16]));
            this.m_ParamTypeList.Add(int.Parse(data[17]));
            this.m_ParamTypeList.Add(int.Parse(data[18]));
            this.m_ParamTypeList.Add(int.Parse(data[19]));
            this.m_ParamTypeList.Add(int.Parse(data[20]));
            this.m_ParamTypeList.Add(int.Parse(data[21]));
            this.m_ParamTypeList.Add(int.Parse(data[22]));
            this.m_ParamTypeList.Add(int.Parse(data[23]));
            this.m_ParamTypeList.Add(int.Parse(data[24]));
            this.m_ParamTypeList.Add(int.Parse(data[25]));
            this.m_ParamTypeList.Add(int.Parse(data[26]));
            this.m_ParamTypeList.Add(int.Parse(data[27]));
            this.m_ParamTypeList.Add(int.Parse(data[28]));
            this.m_ParamTypeList.Add(int.Parse(data[29]));
            this.m_ParamTypeList.Add(int.Parse(data[30]));
            mIsInit = true;
            // If any int.Parse above throws, this line is not reached and dataRow is kept. The
            // next read then calls Init again, appending to the values already added.
            dataRow = string.Empty;
        }
    }
}
