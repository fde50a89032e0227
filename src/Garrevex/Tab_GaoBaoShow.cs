/*
 * Turns one 41-column tab-separated row keyed by ModelTypeId into integer and string lists. Load
 * reads the key. Under DataProvider.IsDelayLoad it keeps the row and the getters call Init on
 * first use; otherwise it parses all columns immediately. ItemIDList and ItemNumList are filled in
 * lockstep from alternating columns, so entry i of one matches entry i of the other. Init and the
 * eager branch of Load repeat the same column walk and must change together.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_GaoBaoShow : IDataUnit
    {
        /// <summary>
        /// Set by Load in both modes, so its getter has no initialisation check and GetId never
        /// triggers parsing.
        /// </summary>
        private int m_ModelTypeId;
        public int ModelTypeId
        {
            get { return m_ModelTypeId; }
            set { m_ModelTypeId = value; }
        }

        /// <summary>
        /// Five integers from columns 1 to 5.
        /// </summary>
        private List<int> m_ShowStrList = new List<int>();
        public List<int> ShowStrList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowStrList; 
            }
            set { m_ShowStrList = value; }
        }

        /// <summary>
        /// Sixteen item ids, each paired with the ItemNumList entry at the same index.
        /// </summary>
        private List<int> m_ItemIDList = new List<int>();
        public List<int> ItemIDList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIDList; 
            }
            set { m_ItemIDList = value; }
        }

        /// <summary>
        /// Sixteen counts; ItemNumList[i] belongs to ItemIDList[i].
        /// </summary>
        private List<int> m_ItemNumList = new List<int>();
        public List<int> ItemNumList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemNumList; 
            }
            set { m_ItemNumList = value; }
        }

        /// <summary>
        /// Three strings from the last columns, 38 to 40, kept as raw text.
        /// </summary>
        private List<string> m_BGList = new List<string>();
        public List<string> BGList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_BGList; 
            }
            set { m_BGList = value; }
        }


        /// <summary>
        /// A delay-mode row must contain a tab, or Substring throws. An eager row needs all 41
        /// columns, and every column before the last three must parse as an int.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ModelTypeId = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArrays = dataRow.Split(new char[] { '\t' });
				int num = 0;
				this.m_ModelTypeId = int.Parse(strArrays[num++]);
                this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
                this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
                this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
                this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
                this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
                // From column 6 the row alternates id and count: pair i sits in columns 6 + 2i and
                // 7 + 2i. So the third pair (i = 2) is read from columns 10 and 11, and the
                // sixteenth from columns 36 and 37.
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
                this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
                // The three BGList strings follow the sixteenth pair.
                this.m_BGList.Add(strArrays[num++]);
                this.m_BGList.Add(strArrays[num++]);
                this.m_BGList.Add(strArrays[num++]);
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Returns the key that Load parsed eagerly.
        /// </summary>
        public int GetId()
        {
            return this.ModelTypeId;
        }
        /// <summary>
        /// Repeats the eager parse from column 1, since Load already consumed column 0. If this
        /// runs before Load, only an empty row is left; its split has a single element, so the read
        /// at index 1 throws.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
            this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
            this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
            this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
            this.m_ShowStrList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_ItemIDList.Add(int.Parse(strArrays[num++]));
            this.m_ItemNumList.Add(int.Parse(strArrays[num++]));
            this.m_BGList.Add(strArrays[num++]);
            this.m_BGList.Add(strArrays[num++]);
            this.m_BGList.Add(strArrays[num++]);
            // mIsInit is set before dataRow is cleared, so no getter reaches Init again and splits
            // the empty string.
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Adds no members; binds Tab_GaoBaoShow to DataInstance.
    /// </summary>
    public class Tab_GaoBaoShowProvider : DataInstance<Tab_GaoBaoShow>
    {
    }
}
