/*
 * Holds one row of three tab-separated columns: an Id, a name and a maximum step. In delay mode
 * Load keeps the text and parses only Id. The Name and MaxStep getters then call Init on first
 * read, which parses columns 1 and 2 and clears the text. The provider class adds nothing to
 * DataInstance.
 */
namespace Garrevex
{
    public class Tab_JiLingQiLingBase : IDataUnit
    {
        #region 构造函数

       

        #endregion

        #region 属性

        private int m_Id;
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        private string m_Name;
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }        

        private int m_MaxStep;
        public int MaxStep
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MaxStep;
            }
            set
            {
                m_MaxStep = value;
            }
        }        

        private bool mIsInit = false;

        #endregion

        #region 加载

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "5\tname\t10", Id is 5, taken from before the first tab.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // Needs at least three columns, with column 2 numeric; Name is taken as text and never
            // parsed.
            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            m_Name = row[1];
            m_MaxStep = int.Parse(row[2]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Parses columns 1 and 2 of the kept row; the example gives Name "name" and MaxStep
            // 10.
            string[] row = dataRow.Split('\t');

            m_Name = row[1];
            m_MaxStep = int.Parse(row[2]);
            mIsInit = true;

            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingQiLingBaseProvider : DataInstance<Tab_JiLingQiLingBase>
    {
        
    }
}
