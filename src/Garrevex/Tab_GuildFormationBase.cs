/*
 * Holds one guild formation row parsed from a tab-separated line: attribute values, two buff ids,
 * two cost entries and three further ids. Load sets the id either way. In eager mode it parses
 * every column. With DataProvider.IsDelayLoad it keeps the line until a property other than Id is
 * read, and then Init parses columns 1 to 13. Both paths share mIsInit and dataRow and repeat the
 * same column map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// A row needs at least 14 columns, indices 0 to 13. A shorter line throws
    /// IndexOutOfRangeException when parsed.
    /// </summary>
    public class Tab_GuildFormationBase : IDataUnit
    {
        #region 属性

        
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get {return m_Id;}
            set { m_Id = value; }
        }
        /// <summary>
        /// AttrType
        /// </summary>
        public int AttrType
        {
            get { if(!mIsInit){Init();} return m_AttrType;}
            set { m_AttrType = value; }
        }
        /// <summary>
        /// PersonAttr
        /// </summary>
        public int PersonAttr
        {
            get { if(!mIsInit){Init();} return m_PersonAttr;}
            set { m_PersonAttr = value; }
        }
        /// <summary>
        /// TeamAttr
        /// </summary>
        public int TeamAttr
        {
            get { if(!mIsInit){Init();} return m_TeamAttr;}
            set { m_TeamAttr = value; }
        }
        /// <summary>
        /// GuildAttr
        /// </summary>
        public int GuildAttr
        {
            get { if(!mIsInit){Init();} return m_GuildAttr;}
            set { m_GuildAttr = value; }
        }
        /// <summary>
        /// TeamBuffID
        /// </summary>
        public int TeamBuffID
        {
            get { if(!mIsInit){Init();} return m_TeamBuffID;}
            set { m_TeamBuffID = value; }
        }
        /// <summary>
        /// GuildBuffID
        /// </summary>
        public int GuildBuffID
        {
            get { if(!mIsInit){Init();} return m_GuildBuffID;}
            set { m_GuildBuffID = value; }
        }
        /// <summary>
        /// CostTypeList
        /// </summary>
        public List<int> CostTypeList
        {
            // Returns the stored list of two entries from columns 7 and 9, not a copy.
            get { if(!mIsInit){Init();} return m_CostTypeList;}
            set { m_CostTypeList = value; }
        }
        /// <summary>
        /// CostMoneyList
        /// </summary>
        public List<int> CostMoneyList
        {
            // Returns the stored list of two entries from columns 8 and 10. CostMoneyList[i] comes
            // from the column right after CostTypeList[i].
            get { if(!mIsInit){Init();} return m_CostMoneyList;}
            set { m_CostMoneyList = value; }
        }
        /// <summary>
        /// DictID
        /// </summary>
        public int DictID
        {
            get { if(!mIsInit){Init();} return m_DictID;}
            set { m_DictID = value; }
        }
        /// <summary>
        /// CurrID
        /// </summary>
        public int CurrID
        {
            get { if(!mIsInit){Init();} return m_CurrID;}
            set { m_CurrID = value; }
        }
        /// <summary>
        /// NextDictID
        /// </summary>
        public int NextDictID
        {
            get { if(!mIsInit){Init();} return m_NextDictID;}
            set { m_NextDictID = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_Id;
        private int m_AttrType;
        private int m_PersonAttr;
        private int m_TeamAttr;
        private int m_GuildAttr;
        private int m_TeamBuffID;
        private int m_GuildBuffID;
        private List<int> m_CostTypeList = new List<int>();
        private List<int> m_CostMoneyList = new List<int>();
        private int m_DictID;
        private int m_CurrID;
        private int m_NextDictID;

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab. A line with no tab throws
                // ArgumentOutOfRangeException, and other fields keep their defaults until Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] _dataArr = dataRow.Split('\t');
            m_Id = int.Parse( _dataArr[ 0] );
            m_AttrType = int.Parse( _dataArr[ 1] );
            m_PersonAttr = int.Parse( _dataArr[ 2] );
            m_TeamAttr = int.Parse( _dataArr[ 3] );
            m_GuildAttr = int.Parse( _dataArr[ 4] );
            m_TeamBuffID = int.Parse( _dataArr[ 5] );
            m_GuildBuffID = int.Parse( _dataArr[ 6] );
            // The two cost lists are filled alternately from columns 7 to 10. If those cells hold
            // 1, 500, 2 and 300, CostTypeList becomes [1, 2] and CostMoneyList becomes [500, 300].
            // Changing this order changes which type lines up with which amount.
            m_CostTypeList.Add(int.Parse( _dataArr[ 7] ));
            m_CostMoneyList.Add(int.Parse( _dataArr[ 8] ));
            m_CostTypeList.Add(int.Parse( _dataArr[ 9] ));
            m_CostMoneyList.Add(int.Parse( _dataArr[ 10] ));
            m_DictID = int.Parse( _dataArr[ 11] );
            m_CurrID = int.Parse( _dataArr[ 12] );
            m_NextDictID = int.Parse( _dataArr[ 13] );

            // Marking the row as parsed keeps getters from calling Init, which would fail on the
            // empty dataRow.
            mIsInit = true;
        }
        /// <summary>
        /// 主键/主ID
        /// </summary>
        public int GetId()
        {
            // Reads Id without forcing the delayed parse.
            return Id;
        }

        #endregion 公共方法
        #region 私有成员

        private string dataRow = string.Empty;
        private bool mIsInit = false;
       
        /// <summary>
        /// Completes a delayed load. If a property is read before Load has run, this gets an empty
        /// dataRow and throws IndexOutOfRangeException at index 1.
        /// </summary>
        private void Init()
        {
            string[] _dataArr = dataRow.Split('\t');
  
            m_AttrType = int.Parse( _dataArr[ 1] );
            m_PersonAttr = int.Parse( _dataArr[ 2] );
            m_TeamAttr = int.Parse( _dataArr[ 3] );
            m_GuildAttr = int.Parse( _dataArr[ 4] );
            m_TeamBuffID = int.Parse( _dataArr[ 5] );
            m_GuildBuffID = int.Parse( _dataArr[ 6] );
            // Must append in the same alternating order as Load so that both modes yield the same
            // list pairing.
            m_CostTypeList.Add(int.Parse( _dataArr[ 7] ));
            m_CostMoneyList.Add(int.Parse( _dataArr[ 8] ));
            m_CostTypeList.Add(int.Parse( _dataArr[ 9] ));
            m_CostMoneyList.Add(int.Parse( _dataArr[ 10] ));
            m_DictID = int.Parse( _dataArr[ 11] );
            m_CurrID = int.Parse( _dataArr[ 12] );
            m_NextDictID = int.Parse( _dataArr[ 13] );
            mIsInit = true;

            // Clears the kept line after the flag is set, so this runs once per row.
            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
