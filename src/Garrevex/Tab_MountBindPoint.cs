/*
 * Holds one row that pairs four bind point names with four animation ids, kept as two parallel
 * lists. Load fills both lists at once. Under DataProvider.IsDelayLoad it stores the row instead,
 * and Init fills the lists on the first read of either one.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_MountBindPoint : IDataUnit
    {
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        public List<string> BindPointList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BindPointList;
            }
            set{ m_BindPointList = value;}
        }
        public List<Int32> BindPointAniIDList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BindPointAniIDList;
            }
            set{ m_BindPointAniIDList = value;}
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_Id = Int32.Parse(item[0]);
            // Columns alternate name and id. Columns 1, 3, 5 and 7 go to BindPointList, and
            // columns 2, 4, 6 and 8 go to BindPointAniIDList. Index i in one list therefore
            // matches index i in the other, and each list ends with four entries.
            this.m_BindPointList.Add(item[1]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[2]));
            this.m_BindPointList.Add(item[3]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[4]));
            this.m_BindPointList.Add(item[5]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[6]));
            this.m_BindPointList.Add(item[7]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[8]));
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_Id;
        /// <summary>
        /// Both lists are created with the object because Load and Init append to them rather than
        /// assigning new lists.
        /// </summary>
        private List<string> m_BindPointList = new List<string>();
        private List<Int32> m_BindPointAniIDList = new List<Int32>();
        
        private bool mIsInit = false;
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Appends the same four name and id pairs as Load does, reading them from the stored row.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_BindPointList.Add(item[1]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[2]));
            this.m_BindPointList.Add(item[3]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[4]));
            this.m_BindPointList.Add(item[5]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[6]));
            this.m_BindPointList.Add(item[7]);
            this.m_BindPointAniIDList.Add(Int32.Parse(item[8]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
