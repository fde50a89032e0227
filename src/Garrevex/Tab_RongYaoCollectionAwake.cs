/*
 * Holds one row of the collection awakening table, parsed from tab-separated text either
 * immediately or on first property access. When DataProvider.IsDelayLoad is set, Load keeps the
 * raw row and parses only the leading Id, and any other getter then calls Init once. Otherwise
 * Load parses all 23 columns at once. Three parallel lists of six entries each come from fixed
 * column ranges, alongside a name, a background string and a day count.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 收藏品觉醒表
    /// </summary>
    public class Tab_RongYaoCollectionAwake : IDataUnit
    {
        /// <summary>
        /// Both branches of Load fill this field, so it is usable without triggering Init.
        /// </summary>
        private int m_Id;
        
        /// <summary>
        ///  序號 
        /// </summary>
        public int Id
        {
            get{ return m_Id;}
            set{ m_Id = value;}
        }
        
        private int m_CollectionId;
        
        /// <summary>
        ///  收藏品ID 
        /// </summary>
        public int CollectionId
        {
            // The first read on a delay-loaded row runs Init. A value set through the setter
            // before that read is replaced by the parsed column.
            get{ if(!mIsInit){ Init();} return m_CollectionId;}
            set{ m_CollectionId = value;}
        }
        
        private string m_DestName;
        
        /// <summary>
        ///  覺醒名稱 
        /// </summary>
        public string DestName
        {
            get{ if(!mIsInit){ Init();} return m_DestName;}
            set{ m_DestName = value;}
        }

        List<int> m_AwakeItemList = new List<int>();
        
        /// <summary>
        ///  消耗道具 
        /// </summary>
        public List<int> AwakeItemList
        {
            // Six entries from columns 3 to 8. Entry i comes from column 3+i and its count in
            // AwakeItemNumList from column 9+i, so the two lists line up by index; for i = 2 these
            // are columns 5 and 11.
            get{ if(!mIsInit){ Init();} return m_AwakeItemList;}
            set{ m_AwakeItemList = value;}
        }

        List<int> m_AwakeItemNumList = new List<int>();
        
        /// <summary>
        ///  需要道具數量 
        /// </summary>
        public List<int> AwakeItemNumList
        {
            get{ if(!mIsInit){ Init();} return m_AwakeItemNumList;}
            set{ m_AwakeItemNumList = value;}
        }

        List<int> m_FakeObjIDList = new List<int>();
        
        /// <summary>
        ///  需要假物ID 
        /// </summary>
        public List<int> FakeObjIDList
        {
            // Six entries from columns 15 to 20, in column order, with zero or placeholder values
            // kept like any other.
            get{ if(!mIsInit){ Init();} return m_FakeObjIDList;}
            set{ m_FakeObjIDList = value;}
        }
        
        private string m_BackGroundBg;
        
        /// <summary>
        ///  背景样式 
        /// </summary>
        public string BackGroundBg
        {
            get{ if(!mIsInit){ Init();} return m_BackGroundBg;}
            set{ m_BackGroundBg = value;}
        }
        
        private int m_OpenServerDay;
        
        /// <summary>
        ///  开服天数 
        /// </summary>
        public int OpenServerDay
        {
            get{ if(!mIsInit){ Init();} return m_OpenServerDay;}
            set{ m_OpenServerDay = value;}
        }
        
        
        /// <summary>
        /// Raw row kept only in delayed mode, between Load and Init, then reset to empty.
        /// </summary>
        private string dataRow = string.Empty;
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab. A row without a tab makes IndexOf
                // return -1, and Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least 23 columns (indexes 0 to 22), or indexing throws
                // IndexOutOfRangeException. The column mapping here must match Init exactly.
                string[] s = dataRow.Split('\t');
                m_Id = int.Parse(s[0]);
                m_CollectionId = int.Parse(s[1]);
                m_DestName = (s[2]);
                this.m_AwakeItemList.Add(int.Parse(s[3]));
                this.m_AwakeItemList.Add(int.Parse(s[4]));
                this.m_AwakeItemList.Add(int.Parse(s[5]));
                this.m_AwakeItemList.Add(int.Parse(s[6]));
                this.m_AwakeItemList.Add(int.Parse(s[7]));
                this.m_AwakeItemList.Add(int.Parse(s[8]));
                this.m_AwakeItemNumList.Add(int.Parse(s[9]));
                this.m_AwakeItemNumList.Add(int.Parse(s[10]));
                this.m_AwakeItemNumList.Add(int.Parse(s[11]));
                this.m_AwakeItemNumList.Add(int.Parse(s[12]));
                this.m_AwakeItemNumList.Add(int.Parse(s[13]));
                this.m_AwakeItemNumList.Add(int.Parse(s[14]));
                this.m_FakeObjIDList.Add(int.Parse(s[15]));
                this.m_FakeObjIDList.Add(int.Parse(s[16]));
                this.m_FakeObjIDList.Add(int.Parse(s[17]));
                this.m_FakeObjIDList.Add(int.Parse(s[18]));
                this.m_FakeObjIDList.Add(int.Parse(s[19]));
                this.m_FakeObjIDList.Add(int.Parse(s[20]));
                m_BackGroundBg = (s[21]);
                m_OpenServerDay = int.Parse(s[22]);
                // Set last, so the lazy getters skip Init for rows parsed eagerly.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Becomes true once every field is parsed, and nothing here resets it, so the row is
        /// parsed at most once.
        /// </summary>
        private bool mIsInit = false;
        
        /// <summary>
        /// Parses columns 1 to 22 of the stored row, skipping the Id already set by Load. If Load
        /// never stored a row, Split of the empty string gives one element and s[1] throws.
        /// </summary>
        private void Init()
        {
            string[] s = dataRow.Split('\t');
            m_CollectionId = int.Parse(s[1]);
            m_DestName = (s[2]);
            this.m_AwakeItemList.Add(int.Parse(s[3]));
            this.m_AwakeItemList.Add(int.Parse(s[4]));
            this.m_AwakeItemList.Add(int.Parse(s[5]));
            this.m_AwakeItemList.Add(int.Parse(s[6]));
            this.m_AwakeItemList.Add(int.Parse(s[7]));
            this.m_AwakeItemList.Add(int.Parse(s[8]));
            this.m_AwakeItemNumList.Add(int.Parse(s[9]));
            this.m_AwakeItemNumList.Add(int.Parse(s[10]));
            this.m_AwakeItemNumList.Add(int.Parse(s[11]));
            this.m_AwakeItemNumList.Add(int.Parse(s[12]));
            this.m_AwakeItemNumList.Add(int.Parse(s[13]));
            this.m_AwakeItemNumList.Add(int.Parse(s[14]));
            this.m_FakeObjIDList.Add(int.Parse(s[15]));
            this.m_FakeObjIDList.Add(int.Parse(s[16]));
            this.m_FakeObjIDList.Add(int.Parse(s[17]));
            this.m_FakeObjIDList.Add(int.Parse(s[18]));
            this.m_FakeObjIDList.Add(int.Parse(s[19]));
            this.m_FakeObjIDList.Add(int.Parse(s[20]));
            m_BackGroundBg = (s[21]);
            m_OpenServerDay = int.Parse(s[22]);
            mIsInit = true;
            // Drops the raw text once it is parsed; mIsInit, set just before, stops Init from
            // running again.
            dataRow = string.Empty;
        }
        
        
    }
}
