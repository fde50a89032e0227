/*
 * Holds one row with an integer Id, a stage name, two integers and three lists of three entries
 * each, filled from tab-separated columns 4 to 12. Load parses the whole row at once unless
 * DataProvider.IsDelayLoad is set. In that case it stores the raw text and parses only the Id, and
 * the first read of another property makes Init build the rest. The lists are filled by Add in
 * column order, so list index 0 to 2 maps to three consecutive columns.
 */
namespace Garrevex
{
    using System;
    using System.Collections.Generic;
    
    public class Tab_CombatPetScene : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        private string m_StageName;
        private int m_StageType;
        private int m_CombatPetBaseId;
        /// <summary>
        /// Starts empty and gets three parsed integers from columns 4, 5 and 6 per parse; index 0
        /// is column 4.
        /// </summary>
        private List<int> m_ItemListList = new List<int>();
        private List<string> m_SceneDescList = new List<string>();
        /// <summary>
        /// Filled from columns 10 to 12, kept as raw strings in column order.
        /// </summary>
        private List<string> m_SceneInfoList = new List<string>();
        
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
        
        /// <summary>
        /// 养成战名称
        /// </summary>
        public string StageName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_StageName;
            }
            // In delayed mode, a value assigned before the first read is overwritten when that
            // read runs Init.
            set
            {
                this.m_StageName = value;
            }
        }
        /// <summary>
        /// 关卡类型
        /// </summary>
        public int StageType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_StageType;
            }
            set
            {
                this.m_StageType = value;
            }
        }
        /// <summary>
        /// 宠物残影ID
        /// </summary>
        public int CombatPetBaseId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_CombatPetBaseId;
            }
            set
            {
                this.m_CombatPetBaseId = value;
            }
        }
        public List<int> ItemListList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                // Returns the live list, so changes a caller makes to it are seen by every later
                // reader of this row.
                return this.m_ItemListList;
            }
            set
            {
                this.m_ItemListList = value;
            }
        }
        public List<string> SceneDescList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_SceneDescList;
            }
            set
            {
                this.m_SceneDescList = value;
            }
        }
        public List<string> SceneInfoList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_SceneInfoList;
            }
            set
            {
                this.m_SceneInfoList = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // A row needs at least thirteen columns, e.g. "9\tName\t1\t2\t10\t11\t12\t..." puts
            // 10, 11 and 12 into ItemListList in that order.
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_StageName= data[1];
            this.m_StageType= int.Parse(data[2]);
            this.m_CombatPetBaseId= int.Parse(data[3]);
            // Load does not clear the lists first, so calling it twice on one instance leaves six
            // entries in each.
            this.m_ItemListList.Add(int.Parse(data[4]));
            this.m_ItemListList.Add(int.Parse(data[5]));
            this.m_ItemListList.Add(int.Parse(data[6]));
            this.m_SceneDescList.Add(data[7]);
            this.m_SceneDescList.Add(data[8]);
            this.m_SceneDescList.Add(data[9]);
            this.m_SceneInfoList.Add(data[10]);
            this.m_SceneInfoList.Add(data[11]);
            this.m_SceneInfoList.Add(data[12]);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // m_Id is not re-read because the delayed Load already parsed column 0. Every other
            // index matches Load, so both paths build the same lists.
            string[] data = dataRow.Split('\t');
            this.m_StageName= data[1];
            this.m_StageType= int.Parse(data[2]);
            this.m_CombatPetBaseId= int.Parse(data[3]);
            this.m_ItemListList.Add(int.Parse(data[4]));
            this.m_ItemListList.Add(int.Parse(data[5]));
            this.m_ItemListList.Add(int.Parse(data[6]));
            this.m_SceneDescList.Add(data[7]);
            this.m_SceneDescList.Add(data[8]);
            this.m_SceneDescList.Add(data[9]);
            this.m_SceneInfoList.Add(data[10]);
            this.m_SceneInfoList.Add(data[11]);
            this.m_SceneInfoList.Add(data[12]);
            mIsInit = true;
            // With the row cleared and mIsInit set, later getter calls return the lists built here
            // without appending again.
            dataRow = string.Empty;
        }
    }
}
