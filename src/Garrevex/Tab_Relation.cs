/*
 * Holds one row of a tab-separated table: an Id in column 0 and nine integers from columns 1 to 9
 * collected in Relation_List. Load parses the row at once or, when DataProvider.IsDelayLoad is
 * set, keeps the line and parses only the Id. The Relation_List getter then calls Init on first
 * read to fill the list and drop the line.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Tab_Relation
    /// </summary>
    public class Tab_Relation : IDataUnit
    {
        private int m_Id;
        /// <summary>
        /// 国家ID
        /// </summary>
        public int Id
        {
            get{return m_Id;}
            set{m_Id = value;}
        }
        /// <summary>
        /// Holds nine entries after parsing, with column n landing at index n - 1, so column 4
        /// becomes Relation_List[3].
        /// </summary>
        private List<int> m_Relation_List = new List<int>();
        /// <summary>
        /// 国家关系（自己还是0）
        /// </summary>
        public List<int> Relation_List
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                
                return m_Relation_List;
            }
            set{m_Relation_List = value;}
        }
        #region Load & Init
        private bool mIsInit;
        private string dataRow = string.Empty;
        
        /// <summary>
        /// The load.
        /// </summary>
        /// <param name="dataRow">Data row.</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the Id is parsed now; mIsInit stays false so that Init fills the list
                // later.
                this.m_Id = int.Parse((dataRow.Substring(0, dataRow.IndexOf('\t'))));
                return;
            }
            
            string[] dataList = dataRow.Split('\t');
            m_Id = int.Parse(dataList[0]);
            
            // Entries are appended in column order, so an entry's position in the list is the only
            // link back to its column.
            m_Relation_List.Add(int.Parse(dataList[1]));
            
            m_Relation_List.Add(int.Parse(dataList[2]));
            
            m_Relation_List.Add(int.Parse(dataList[3]));
            
            m_Relation_List.Add(int.Parse(dataList[4]));
            
            m_Relation_List.Add(int.Parse(dataList[5]));
            
            m_Relation_List.Add(int.Parse(dataList[6]));
            
            m_Relation_List.Add(int.Parse(dataList[7]));
            
            m_Relation_List.Add(int.Parse(dataList[8]));
            
            m_Relation_List.Add(int.Parse(dataList[9]));
            mIsInit = true;
        }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns>The identifier.</returns>
        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Repeats the nine appends from Load using the stored line and then clears it; its column
        /// indexes must match Load's.
        /// </summary>
        private void Init()
        {
            string[] dataList = dataRow.Split('\t');
            
            m_Relation_List.Add(int.Parse(dataList[1]));
            
            m_Relation_List.Add(int.Parse(dataList[2]));
            
            m_Relation_List.Add(int.Parse(dataList[3]));
            
            m_Relation_List.Add(int.Parse(dataList[4]));
            
            m_Relation_List.Add(int.Parse(dataList[5]));
            
            m_Relation_List.Add(int.Parse(dataList[6]));
            
            m_Relation_List.Add(int.Parse(dataList[7]));
            
            m_Relation_List.Add(int.Parse(dataList[8]));
            
            m_Relation_List.Add(int.Parse(dataList[9]));
            mIsInit = true;
            dataRow = string.Empty;
            
        }
        
        #endregion
    }//End Tab_Relation
}//End namespace
