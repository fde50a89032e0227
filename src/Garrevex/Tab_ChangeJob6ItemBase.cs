/*
 * Holds one row of a tab-separated item table: a name, three attribute ids, three attribute
 * values, an item id and an item count, read from ten columns. Load can parse the whole row at
 * once. When DataProvider.IsDelayLoad is set, Load instead keeps the raw text and parses only the
 * leading id. In that case the first read of any other property runs Init, which parses the rest
 * and then drops the text. Load must run before any such read, because Init on the initial empty
 * text fails at row[1].
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
namespace Garrevex
{
    //物品表
    public class Tab_ChangeJob6ItemBase : IDataUnit
    {
        int m_Id;
        /// <summary>
        /// Both Load paths fill the id, so this getter skips the Init check, and GetId can return
        /// the key without parsing the rest of a delayed row.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        string m_Name;
        public string Name
        {
            get
            {
                // Every getter except Id's makes this check, so in delayed mode a value assigned
                // through a setter before the first read is overwritten when Init runs.
                if (mIsInit == false)
                {
                    Init();
                }
                return m_Name;
            }
            set
            { m_Name = value; }
        }
        /// <summary>
        /// Filled from columns 2 to 4 in order, and AttrValueList from columns 5 to 7, so position
        /// i of one list lines up with position i of the other. For example, columns 2 to 7 holding
        /// 5, 6, 7, 100, 200, 300 give [5,6,7] and [100,200,300].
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
        int m_ItemId;
        public int ItemId
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ItemId;
            }
            set
            { m_ItemId = value; }
        }
        int m_ItemCount;
        public int ItemCount
        {
            get
            {
                if (mIsInit == false)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set
            { m_ItemCount = value; }
        }

        private bool mIsInit = false;
        private String dataRow = String.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the text before the first tab, so "1003\tSword\t..." gives 1003. A row
                // with no tab makes IndexOf return -1, and Substring then throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] row = dataRow.Split('\t');
            m_Id = int.Parse(row[0]);
            m_Name = row[1];
            // Add appends, so calling Load twice on one instance grows the lists instead of
            // replacing them.
            m_AttrIdList.Add(int.Parse(row[2]));
            m_AttrIdList.Add(int.Parse(row[3]));
            m_AttrIdList.Add(int.Parse(row[4]));
            m_AttrValueList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrValueList.Add(int.Parse(row[7]));
            m_ItemId = int.Parse(row[8]);
            m_ItemCount = int.Parse(row[9]);

            mIsInit = true;
        }
        public int GetId()
        {
            return Id;
        }
        private void Init()
        {
            // Parses the row saved by a delayed Load, skipping column 0 because the id was taken
            // then.
            string[] row = dataRow.Split('\t');
            m_Name = row[1];
            m_AttrIdList.Add(int.Parse(row[2]));
            m_AttrIdList.Add(int.Parse(row[3]));
            m_AttrIdList.Add(int.Parse(row[4]));
            m_AttrValueList.Add(int.Parse(row[5]));
            m_AttrValueList.Add(int.Parse(row[6]));
            m_AttrValueList.Add(int.Parse(row[7]));
            m_ItemId = int.Parse(row[8]);
            m_ItemCount = int.Parse(row[9]);

            mIsInit = true;
            // Releases the saved text; mIsInit is already true, so Init will not run again on the
            // empty string.
            dataRow = String.Empty;
        }
    }

    //物品表
    public class Tab_ChangeJob6ItemBaseProvider : DataInstance<Tab_ChangeJob6ItemBase>
    {
    }
}
