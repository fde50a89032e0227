/*
 * Holds one row of a twelve-column tab-separated table: a part name, a position, a progress count,
 * a cost item id and amount, and three attribute id and value pairs. Load either parses every
 * column or, when DataProvider.IsDelayLoad is set, stores the row and parses only the id before
 * the first tab. Each getter except Id's calls Init on first use in that case. Init parses the
 * stored text, marks the instance initialised and clears the text. Load has to be called first,
 * since Init on an empty string throws when it indexes column 1.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
namespace Garrevex
{
    //感悟能力表
    public class Tab_ChangeJob8ComprehendUp : IDataUnit
    {
        int m_Id;
        /// <summary>
        /// Set in both Load branches, so no Init check is needed here. GetId reads it through this
        /// property.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        string m_PartName;
        public string PartName
        {
            get
            {
                if (mIsInit == false)
                {
                    // Triggers parsing of the stored row on first read; later reads return the
                    // cached fields.
                    Init();
                }
                return m_PartName;
            }
            set
            { m_PartName = value; }
        }
        int m_ComprehendPos;
        public int ComprehendPos
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ComprehendPos;
            }
            set
            { m_ComprehendPos = value; }
        }
        int m_ActiveProgressNum;
        public int ActiveProgressNum
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ActiveProgressNum;
            }
            set
            { m_ActiveProgressNum = value; }
        }
        int m_CostItemId;
        public int CostItemId
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_CostItemId;
            }
            set
            { m_CostItemId = value; }
        }
        int m_CostItemNum;
        public int CostItemNum
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_CostItemNum;
            }
            set
            { m_CostItemNum = value; }
        }
        /// <summary>
        /// The attribute ids come from the even columns 6, 8 and 10, and the values from the odd
        /// columns 7, 9 and 11. For example, "101\t50\t102\t30\t103\t20" there gives AttrIdList
        /// [101,102,103] and AttrValueList [50,30,20].
        /// </summary>
        List<int> m_AttrIdList = new List<int>();
        public List<int> AttrIdList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set
            { m_AttrIdList = value; }
        }
        List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set
            { m_AttrValueList = value; }
        }

        private bool mIsInit = false;
        private String dataRow = String.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // The parameter shares the field's name, so "this." is what makes the row reach
                // the field; without it the assignment would only change the parameter.
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Columns past 11 are ignored. A row with fewer columns throws
            // IndexOutOfRangeException, and a non-numeric or out-of-range number throws from
            // int.Parse.
            string[] row = dataRow.Split('\t');
            m_Id = int.Parse(row[0]);
            m_PartName = row[1];
            m_ComprehendPos = int.Parse(row[2]);
            m_ActiveProgressNum = int.Parse(row[3]);
            m_CostItemId = int.Parse(row[4]);
            m_CostItemNum = int.Parse(row[5]);
            // Ids and values alternate by column, so the two lists grow in step and always end
            // with three entries each after one parse.
            m_AttrIdList.Add(int.Parse(row[6]));
            m_AttrValueList.Add(int.Parse(row[7]));
            m_AttrIdList.Add(int.Parse(row[8]));
            m_AttrValueList.Add(int.Parse(row[9]));
            m_AttrIdList.Add(int.Parse(row[10]));
            m_AttrValueList.Add(int.Parse(row[11]));

            mIsInit = true;
        }
        public int GetId()
        {
            return Id;
        }
        private void Init()
        {
            // Uses the same column layout as Load's eager branch, minus column 0, which the
            // delayed branch already parsed.
            string[] row = dataRow.Split('\t');
            m_PartName = row[1];
            m_ComprehendPos = int.Parse(row[2]);
            m_ActiveProgressNum = int.Parse(row[3]);
            m_CostItemId = int.Parse(row[4]);
            m_CostItemNum = int.Parse(row[5]);
            m_AttrIdList.Add(int.Parse(row[6]));
            m_AttrValueList.Add(int.Parse(row[7]));
            m_AttrIdList.Add(int.Parse(row[8]));
            m_AttrValueList.Add(int.Parse(row[9]));
            m_AttrIdList.Add(int.Parse(row[10]));
            m_AttrValueList.Add(int.Parse(row[11]));

            // Set only after every column parses. If a parse throws, the flag stays false and the
            // text is kept, so the next read runs Init again, with any entries already added still
            // in the lists.
            mIsInit = true;
            dataRow = String.Empty;
        }
    }

    //感悟能力表
    public class Tab_ChangeJob8ComprehendUpProvider : DataInstance<Tab_ChangeJob8ComprehendUp>
    {
    }
}
