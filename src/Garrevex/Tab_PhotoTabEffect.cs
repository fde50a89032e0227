/*
 * Holds one row with a name, an integer type and eleven photo effect ids, read from fourteen
 * tab-separated columns. Load parses them at once. Under DataProvider.IsDelayLoad it keeps the row
 * instead, until the first read of Name, Type or PhotoEffectIdList calls Init.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_PhotoTabEffect : IDataUnit
    {
        public int ID
        {
            get { return m_ID;}
            set{ m_ID = value;}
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
        public int Type
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Type;
            }
            set{ m_Type = value;}
        }
        public List<int> PhotoEffectIdList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PhotoEffectIdList;
            }
            set{ m_PhotoEffectIdList = value;}
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_ID = Int32.Parse(item[0]);
            this.m_Name = item[1];
            // Type is parsed as an int from column 2, so an empty cell throws FormatException.
            this.m_Type = Int32.Parse(item[2]);
            // Columns 3 through 13 are appended in order, so PhotoEffectIdList[k] comes from
            // column k + 3 and the list holds eleven entries. Every one of those cells must
            // contain an integer, because a blank cell throws instead of being skipped.
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[3]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[4]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[5]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[6]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[7]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[8]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[9]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[10]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[11]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[12]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[13]));
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_ID;
        private string m_Name;
        private int m_Type;
        /// <summary>
        /// Created with the object because parsing appends to it; one parse leaves eleven entries.
        /// </summary>
        private List<int> m_PhotoEffectIdList = new List<int>();
        
        private bool mIsInit = false;
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Repeats Load's mapping from the stored row, filling Name, Type and the eleven ids.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_Name = item[1];
            this.m_Type = Int32.Parse(item[2]);
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[3]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[4]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[5]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[6]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[7]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[8]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[9]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[10]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[11]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[12]));
            this.m_PhotoEffectIdList.Add(Int32.Parse(item[13]));
            // The flag keeps the getters from calling Init again on the now empty dataRow.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
