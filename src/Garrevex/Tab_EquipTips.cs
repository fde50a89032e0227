/*
 * Holds one row with a key, seven integer attribute values and two integer settings, parsed from
 * ten tab-separated columns. Load parses the key and, unless DataProvider.IsDelayLoad is set,
 * every other column too. In delay mode the getters call Init on first use; Init parses columns 1
 * to 9 and releases the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_EquipTips : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Seven entries from columns 1 to 7, in column order; for example AttrValueList[2] comes
        /// from column 3.
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList; 
            }
            set { m_AttrValueList = value; }
        }

        private int m_DiamondSet;
        public int DiamondSet
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_DiamondSet; 
            }
            set { m_DiamondSet = value; }
        }

        private int m_DiamondVIPSet;
        public int DiamondVIPSet
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_DiamondVIPSet; 
            }
            set { m_DiamondVIPSet = value; }
        }


        /// <summary>
        /// In delay mode the row must contain a tab before the key can be cut out. Every other
        /// column must parse as an int under the current culture, or int.Parse throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArrays = dataRow.Split(new char[] { '\t' });
				int num = 0;
				this.m_Id = int.Parse(strArrays[num++]);
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
                // DiamondSet and DiamondVIPSet are columns 8 and 9, read right after the seventh
                // attribute value.
                this.m_DiamondSet = int.Parse(strArrays[num++]);
                this.m_DiamondVIPSet = int.Parse(strArrays[num++]);
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Uses Id, which needs no lazy parse, so this never triggers Init.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }
        /// <summary>
        /// Mirrors the full parse in Load from column 1 on; the two must list columns in the same
        /// order.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_AttrValueList.Add(int.Parse(strArrays[num++]));
            this.m_DiamondSet = int.Parse(strArrays[num++]);
            this.m_DiamondVIPSet = int.Parse(strArrays[num++]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        /// <summary>
        /// Stays false in delay mode until the first lazy getter runs Init.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    public class Tab_EquipTipsProvider : DataInstance<Tab_EquipTips>
    {
    }
}
