/*
 * Holds one row of the activity bonus table: an int ID in column 0 and 46 long values from columns
 * 1 to 46, kept in order in ParamList. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is true, parses only the ID and stores the raw row. In that case the
 * first ParamList read calls Init to fill the list. mIsInit, shared by Load, Init and the
 * ParamList getter, records whether the list has been filled.
 */
namespace Garrevex
{
    using UnityEngine;
    using System.Collections.Generic;

    public class Tab_ActivityBonus : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Reading ID never triggers Init, because Load sets m_ID in both modes.
        /// </summary>
        public int ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        /// <summary>
        /// Starts empty. ParamList[i] comes from column i + 1, so ParamList[0] is column 1 and
        /// ParamList[45] is column 46.
        /// </summary>
        private List<long> m_ParamList = new List<long>();
        public List<long> ParamList
        {
            get
            {
                // In delayed mode, the first read fills the list from the stored row.
                if (!mIsInit)
                {
                    this.Init();
                }
                return this.m_ParamList;
            }
            set
            {
                this.m_ParamList = value;
            }
        }

        /// <summary>
        /// Raw row, kept only between a delayed Load and Init, which clears it.
        /// </summary>
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For a row starting "7\t", IndexOf('\t') is 1 and Substring(0, 1) gives "7". A
                // row with no tab throws ArgumentOutOfRangeException here.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // The row needs at least 47 cells. Fewer throws IndexOutOfRangeException, and any
            // cells after column 46 are ignored.
            var items = dataRow.Split('\t');
            this.m_ID = int.Parse(items[0]);
            // long.Parse accepts values beyond the int range, such as 3000000000, but a blank cell
            // throws FormatException.
            this.m_ParamList.Add(long.Parse(items[1]));
            this.m_ParamList.Add(long.Parse(items[2]));
            this.m_ParamList.Add(long.Parse(items[3]));
            this.m_ParamList.Add(long.Parse(items[4]));
            this.m_ParamList.Add(long.Parse(items[5]));
            this.m_ParamList.Add(long.Parse(items[6]));
            this.m_ParamList.Add(long.Parse(items[7]));
            this.m_ParamList.Add(long.Parse(items[8]));
            this.m_ParamList.Add(long.Parse(items[9]));
            this.m_ParamList.Add(long.Parse(items[10]));
            this.m_ParamList.Add(long.Parse(items[11]));
            this.m_ParamList.Add(long.Parse(items[12]));
            this.m_ParamList.Add(long.Parse(items[13]));
            this.m_ParamList.Add(long.Parse(items[14]));
            this.m_ParamList.Add(long.Parse(items[15]));
            this.m_ParamList.Add(long.Parse(items[16]));
            this.m_ParamList.Add(long.Parse(items[17]));
            this.m_ParamList.Add(long.Parse(items[18]));
            this.m_ParamList.Add(long.Parse(items[19]));
            this.m_ParamList.Add(long.Parse(items[20]));
            this.m_ParamList.Add(long.Parse(items[21]));
            this.m_ParamList.Add(long.Parse(items[22]));
            this.m_ParamList.Add(long.Parse(items[23]));
            this.m_ParamList.Add(long.Parse(items[24]));
            this.m_ParamList.Add(long.Parse(items[25]));
            this.m_ParamList.Add(long.Parse(items[26]));
            this.m_ParamList.Add(long.Parse(items[27]));
            this.m_ParamList.Add(long.Parse(items[28]));
            this.m_ParamList.Add(long.Parse(items[29]));
            this.m_ParamList.Add(long.Parse(items[30]));
            this.m_ParamList.Add(long.Parse(items[31]));
            this.m_ParamList.Add(long.Parse(items[32]));
            this.m_ParamList.Add(long.Parse(items[33]));
            this.m_ParamList.Add(long.Parse(items[34]));
            this.m_ParamList.Add(long.Parse(items[35]));
            this.m_ParamList.Add(long.Parse(items[36]));
            this.m_ParamList.Add(long.Parse(items[37]));
            this.m_ParamList.Add(long.Parse(items[38]));
            this.m_ParamList.Add(long.Parse(items[39]));
            this.m_ParamList.Add(long.Parse(items[40]));
            this.m_ParamList.Add(long.Parse(items[41]));
            this.m_ParamList.Add(long.Parse(items[42]));
            this.m_ParamList.Add(long.Parse(items[43]));
            this.m_ParamList.Add(long.Parse(items[44]));
            this.m_ParamList.Add(long.Parse(items[45]));
            this.m_ParamList.Add(long.Parse(items[46]));
            // Set only after all 46 values parse, so the getter skips Init on this path.
            this.mIsInit = true;
        }

        /// <summary>
        /// Returns the ID without parsing the remaining columns, so it works right after a delayed
        /// Load.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        private bool mIsInit = false;
        /// <summary>
        /// Parses columns 1 to 46 exactly as eager Load does. Column 0 is left alone because m_ID
        /// is already set.
        /// </summary>
        private void Init()
        {
            var items = this.dataRow.Split('\t');
            this.m_ParamList.Add(long.Parse(items[1]));
            this.m_ParamList.Add(long.Parse(items[2]));
            this.m_ParamList.Add(long.Parse(items[3]));
            this.m_ParamList.Add(long.Parse(items[4]));
            this.m_ParamList.Add(long.Parse(items[5]));
            this.m_ParamList.Add(long.Parse(items[6]));
            this.m_ParamList.Add(long.Parse(items[7]));
            this.m_ParamList.Add(long.Parse(items[8]));
            this.m_ParamList.Add(long.Parse(items[9]));
            this.m_ParamList.Add(long.Parse(items[10]));
            this.m_ParamList.Add(long.Parse(items[11]));
            this.m_ParamList.Add(long.Parse(items[12]));
            this.m_ParamList.Add(long.Parse(items[13]));
            this.m_ParamList.Add(long.Parse(items[14]));
            this.m_ParamList.Add(long.Parse(items[15]));
            this.m_ParamList.Add(long.Parse(items[16]));
            this.m_ParamList.Add(long.Parse(items[17]));
            this.m_ParamList.Add(long.Parse(items[18]));
            this.m_ParamList.Add(long.Parse(items[19]));
            this.m_ParamList.Add(long.Parse(items[20]));
            this.m_ParamList.Add(long.Parse(items[21]));
            this.m_ParamList.Add(long.Parse(items[22]));
            this.m_ParamList.Add(long.Parse(items[23]));
            this.m_ParamList.Add(long.Parse(items[24]));
            this.m_ParamList.Add(long.Parse(items[25]));
            this.m_ParamList.Add(long.Parse(items[26]));
            this.m_ParamList.Add(long.Parse(items[27]));
            this.m_ParamList.Add(long.Parse(items[28]));
            this.m_ParamList.Add(long.Parse(items[29]));
            this.m_ParamList.Add(long.Parse(items[30]));
            this.m_ParamList.Add(long.Parse(items[31]));
            this.m_ParamList.Add(long.Parse(items[32]));
            this.m_ParamList.Add(long.Parse(items[33]));
            this.m_ParamList.Add(long.Parse(items[34]));
            this.m_ParamList.Add(long.Parse(items[35]));
            this.m_ParamList.Add(long.Parse(items[36]));
            this.m_ParamList.Add(long.Parse(items[37]));
            this.m_ParamList.Add(long.Parse(items[38]));
            this.m_ParamList.Add(long.Parse(items[39]));
            this.m_ParamList.Add(long.Parse(items[40]));
            this.m_ParamList.Add(long.Parse(items[41]));
            this.m_ParamList.Add(long.Parse(items[42]));
            this.m_ParamList.Add(long.Parse(items[43]));
            this.m_ParamList.Add(long.Parse(items[44]));
            this.m_ParamList.Add(long.Parse(items[45]));
            this.m_ParamList.Add(long.Parse(items[46]));
            this.mIsInit = true;
            // Releases the row string once the list is filled. mIsInit now keeps Init from running
            // again.
            this.dataRow = string.Empty;
        }
    }
}
