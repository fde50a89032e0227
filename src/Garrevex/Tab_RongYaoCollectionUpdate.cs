/*
 * Holds one row of the collection refining-level table, parsed from tab-separated text either at
 * once or on first property access, as chosen by DataProvider.IsDelayLoad in Load. In delayed mode
 * only the leading Id is parsed up front, and any other getter calls Init once to fill the rest.
 * The row carries two integer links, two parallel lists of six consumed items and counts, and four
 * attribute id and value pairs read from interleaved columns.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 收藏品精煉等級
    /// </summary>
    public class Tab_RongYaoCollectionUpdate : IDataUnit
    {
        /// <summary>
        /// Set by both Load branches, so it can be read without triggering Init.
        /// </summary>
        private int m_Id;
        
        /// <summary>
        ///  精煉Id 
        /// </summary>
        public int Id
        {
            get{ return m_Id;}
            set{ m_Id = value;}
        }
        
        private int m_NextId;
        
        /// <summary>
        ///  下一级精煉Id 
        /// </summary>
        public int NextId
        {
            // The first read on a delay-loaded row runs Init. A setter call made before that read
            // is overwritten by the parsed column.
            get{ if(!mIsInit){ Init();} return m_NextId;}
            set{ m_NextId = value;}
        }
        
        private int m_AwakeId;
        
        /// <summary>
        ///  觉醒ID 
        /// </summary>
        public int AwakeId
        {
            get{ if(!mIsInit){ Init();} return m_AwakeId;}
            set{ m_AwakeId = value;}
        }

        List<int> m_UpdateItemList = new List<int>();
        
        /// <summary>
        ///  消耗道具 
        /// </summary>
        public List<int> UpdateItemList
        {
            // Six entries from columns 3 to 8. The count for entry i sits in UpdateItemNumList at
            // the same index, from column 9+i.
            get{ if(!mIsInit){ Init();} return m_UpdateItemList;}
            set{ m_UpdateItemList = value;}
        }

        List<int> m_UpdateItemNumList = new List<int>();
        
        /// <summary>
        ///  需要道具数量 
        /// </summary>
        public List<int> UpdateItemNumList
        {
            get{ if(!mIsInit){ Init();} return m_UpdateItemNumList;}
            set{ m_UpdateItemNumList = value;}
        }

        List<int> m_AttrIDList = new List<int>();
        
        /// <summary>
        ///  精煉属性ID 
        /// </summary>
        public List<int> AttrIDList
        {
            // Four entries from the even columns 15, 17, 19 and 21. AttrValueList takes the column
            // right after each one, so index 1 pairs column 17 with column 18.
            get{ if(!mIsInit){ Init();} return m_AttrIDList;}
            set{ m_AttrIDList = value;}
        }

        List<int> m_AttrValueList = new List<int>();
        
        /// <summary>
        ///  加成属性值list 
        /// </summary>
        public List<int> AttrValueList
        {
            get{ if(!mIsInit){ Init();} return m_AttrValueList;}
            set{ m_AttrValueList = value;}
        }
        
        
        /// <summary>
        /// Raw row held only in delayed mode until Init parses it and resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab. A row with no tab gives IndexOf -1, and
                // Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least 23 columns (indexes 0 to 22); fewer throws
                // IndexOutOfRangeException. This mapping must match Init.
                string[] s = dataRow.Split('\t');
                m_Id = int.Parse(s[0]);
                m_NextId = int.Parse(s[1]);
                m_AwakeId = int.Parse(s[2]);
                this.m_UpdateItemList.Add(int.Parse(s[3]));
                this.m_UpdateItemList.Add(int.Parse(s[4]));
                this.m_UpdateItemList.Add(int.Parse(s[5]));
                this.m_UpdateItemList.Add(int.Parse(s[6]));
                this.m_UpdateItemList.Add(int.Parse(s[7]));
                this.m_UpdateItemList.Add(int.Parse(s[8]));
                this.m_UpdateItemNumList.Add(int.Parse(s[9]));
                this.m_UpdateItemNumList.Add(int.Parse(s[10]));
                this.m_UpdateItemNumList.Add(int.Parse(s[11]));
                this.m_UpdateItemNumList.Add(int.Parse(s[12]));
                this.m_UpdateItemNumList.Add(int.Parse(s[13]));
                this.m_UpdateItemNumList.Add(int.Parse(s[14]));
                // Alternating adds push one id and then its value, so both attribute lists grow
                // together and end with four entries each.
                this.m_AttrIDList.Add(int.Parse(s[15]));
                this.m_AttrValueList.Add(int.Parse(s[16]));
                this.m_AttrIDList.Add(int.Parse(s[17]));
                this.m_AttrValueList.Add(int.Parse(s[18]));
                this.m_AttrIDList.Add(int.Parse(s[19]));
                this.m_AttrValueList.Add(int.Parse(s[20]));
                this.m_AttrIDList.Add(int.Parse(s[21]));
                this.m_AttrValueList.Add(int.Parse(s[22]));
                // Set only after every field is parsed, so lazy getters skip Init for rows loaded
                // here.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Marks a completed full parse; nothing here clears it, so parsing happens once per
        /// object.
        /// </summary>
        private bool mIsInit = false;
        
        /// <summary>
        /// Parses columns 1 to 22, leaving the Id from Load untouched. If no row was stored, Split
        /// yields one empty element and s[1] throws.
        /// </summary>
        private void Init()
        {
            string[] s = dataRow.Split('\t');
            m_NextId = int.Parse(s[1]);
            m_AwakeId = int.Parse(s[2]);
            this.m_UpdateItemList.Add(int.Parse(s[3]));
            this.m_UpdateItemList.Add(int.Parse(s[4]));
            this.m_UpdateItemList.Add(int.Parse(s[5]));
            this.m_UpdateItemList.Add(int.Parse(s[6]));
            this.m_UpdateItemList.Add(int.Parse(s[7]));
            this.m_UpdateItemList.Add(int.Parse(s[8]));
            this.m_UpdateItemNumList.Add(int.Parse(s[9]));
            this.m_UpdateItemNumList.Add(int.Parse(s[10]));
            this.m_UpdateItemNumList.Add(int.Parse(s[11]));
            this.m_UpdateItemNumList.Add(int.Parse(s[12]));
            this.m_UpdateItemNumList.Add(int.Parse(s[13]));
            this.m_UpdateItemNumList.Add(int.Parse(s[14]));
            this.m_AttrIDList.Add(int.Parse(s[15]));
            this.m_AttrValueList.Add(int.Parse(s[16]));
            this.m_AttrIDList.Add(int.Parse(s[17]));
            this.m_AttrValueList.Add(int.Parse(s[18]));
            this.m_AttrIDList.Add(int.Parse(s[19]));
            this.m_AttrValueList.Add(int.Parse(s[20]));
            this.m_AttrIDList.Add(int.Parse(s[21]));
            this.m_AttrValueList.Add(int.Parse(s[22]));
            mIsInit = true;
            // Releases the raw text after parsing; mIsInit, already true, prevents a second run.
            dataRow = string.Empty;
        }
        
        
    }
}
