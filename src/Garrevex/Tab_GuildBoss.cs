/*
 * Holds one guild boss row, parsed from one tab-separated line: integer settings, a list of six
 * role ids, a position and facing given as floats, and a list of 32 item ids. Load always parses
 * the leading id. In eager mode it parses every column at once. With DataProvider.IsDelayLoad it
 * keeps the line, and the first read of any other property runs Init to parse it. The two parse
 * paths repeat the same column map, so they must be changed together.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// A row needs at least 45 columns, indices 0 to 44. Fewer columns make the parse throw
    /// IndexOutOfRangeException, and columns past 44 are ignored.
    /// </summary>
    public class Tab_GuildBoss : IDataUnit
    {
        #region 属性

        
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            // Both Load branches set this field, so it is read directly without triggering Init.
            get {return m_ID;}
            set { m_ID = value; }
        }
        /// <summary>
        /// Level
        /// </summary>
        public int Level
        {
            get { if(!mIsInit){Init();} return m_Level;}
            set { m_Level = value; }
        }
        /// <summary>
        /// OpenExpend
        /// </summary>
        public int OpenExpend
        {
            get { if(!mIsInit){Init();} return m_OpenExpend;}
            set { m_OpenExpend = value; }
        }
        /// <summary>
        /// FirstExpend
        /// </summary>
        public int FirstExpend
        {
            get { if(!mIsInit){Init();} return m_FirstExpend;}
            set { m_FirstExpend = value; }
        }
        /// <summary>
        /// RoleBaseIDList
        /// </summary>
        public List<int> RoleBaseIDList
        {
            // Returns the live list of six ids from columns 4 through 9, where RoleBaseIDList[i]
            // is column 4 + i.
            get { if(!mIsInit){Init();} return m_RoleBaseIDList;}
            set { m_RoleBaseIDList = value; }
        }
        /// <summary>
        /// PosX
        /// </summary>
        public float PosX
        {
            // PosX, PosZ and FaceDirection are the only floats in the row and come from columns
            // 10, 11 and 12.
            get { if(!mIsInit){Init();} return m_PosX;}
            set { m_PosX = value; }
        }
        /// <summary>
        /// PosZ
        /// </summary>
        public float PosZ
        {
            get { if(!mIsInit){Init();} return m_PosZ;}
            set { m_PosZ = value; }
        }
        /// <summary>
        /// FaceDirection
        /// </summary>
        public float FaceDirection
        {
            get { if(!mIsInit){Init();} return m_FaceDirection;}
            set { m_FaceDirection = value; }
        }
        /// <summary>
        /// ShowItemIDList
        /// </summary>
        public List<int> ShowItemIDList
        {
            // Returns the live list of 32 ids. ShowItemIDList[i] is column 13 + i, so the last
            // entry, index 31, is column 44.
            get { if(!mIsInit){Init();} return m_ShowItemIDList;}
            set { m_ShowItemIDList = value; }
        }

        #endregion 属性
        #region 成员变量
 		
        private int m_ID;
        private int m_Level;
        private int m_OpenExpend;
        private int m_FirstExpend;
        private List<int> m_RoleBaseIDList = new List<int>();
        private float m_PosX;
        private float m_PosZ;
        private float m_FaceDirection;
        private List<int> m_ShowItemIDList = new List<int>();

        #endregion 成员变量
        #region 构造函数

        #endregion 构造函数
        #region 公共方法

        /// <summary>
        /// Fills this row from one tab-separated line. A cell that is not a number makes int.Parse
        /// or float.Parse throw FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Delayed mode keeps the whole line and parses only the text before the first tab.
                // For a line starting with 12 and then a tab, IndexOf gives 2 and Substring(0, 2)
                // returns 12. A line without a tab throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] _dataArr = dataRow.Split('\t');
            m_ID = int.Parse( _dataArr[ 0] );
            m_Level = int.Parse( _dataArr[ 1] );
            m_OpenExpend = int.Parse( _dataArr[ 2] );
            m_FirstExpend = int.Parse( _dataArr[ 3] );
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 4] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 5] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 6] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 7] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 8] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 9] ));
            // Floats are parsed with CultureInfo.InvariantCulture, so a dot is always the decimal
            // mark. The cell 1.5 reads as 1.5 even when the device locale uses a comma, where a
            // culture-dependent parse would not read it as 1.5.
            m_PosX = float.Parse( _dataArr[ 10] , CultureInfo.InvariantCulture);
            m_PosZ = float.Parse( _dataArr[ 11] , CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse( _dataArr[ 12] , CultureInfo.InvariantCulture);
            // Columns 13 to 44 are appended one by one, 32 calls in all. Adding a column to this
            // block means adding the same call in Init.
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 13] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 14] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 15] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 16] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 17] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 18] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 19] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 20] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 21] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 22] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 23] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 24] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 25] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 26] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 27] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 28] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 29] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 30] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 31] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 32] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 33] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 34] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 35] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 36] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 37] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 38] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 39] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 40] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 41] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 42] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 43] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 44] ));

            // With the flag set, no later getter reaches Init, whose split of the empty dataRow
            // would throw.
            mIsInit = true;
        }
        /// <summary>
        /// 主键/主ID
        /// </summary>
        public int GetId()
        {
            // Returns the key through ID, which does not force parsing of a delayed row.
            return ID;
        }

        #endregion 公共方法
        #region 私有成员

        /// <summary>
        /// Holds the raw line between a delayed Load and the first property read, and is empty
        /// otherwise.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Becomes true once all columns are parsed, by either path.
        /// </summary>
        private bool mIsInit = false;
       
        /// <summary>
        /// Completes a delayed load from the kept line by parsing columns 1 to 44. Column 0 is
        /// skipped because Load already stored it in m_ID.
        /// </summary>
        private void Init()
        {
            // If Load never ran, dataRow is empty and the split yields one element, so the first
            // index below throws.
            string[] _dataArr = dataRow.Split('\t');
  
            m_Level = int.Parse( _dataArr[ 1] );
            m_OpenExpend = int.Parse( _dataArr[ 2] );
            m_FirstExpend = int.Parse( _dataArr[ 3] );
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 4] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 5] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 6] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 7] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 8] ));
            m_RoleBaseIDList.Add(int.Parse( _dataArr[ 9] ));
            // Uses the same invariant-culture parse as Load, so delayed and eager mode read the
            // same float from a given cell.
            m_PosX = float.Parse( _dataArr[ 10] , CultureInfo.InvariantCulture);
            m_PosZ = float.Parse( _dataArr[ 11] , CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse( _dataArr[ 12] , CultureInfo.InvariantCulture);
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 13] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 14] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 15] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 16] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 17] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 18] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 19] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 20] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 21] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 22] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 23] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 24] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 25] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 26] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 27] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 28] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 29] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 30] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 31] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 32] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 33] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 34] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 35] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 36] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 37] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 38] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 39] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 40] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 41] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 42] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 43] ));
            m_ShowItemIDList.Add(int.Parse( _dataArr[ 44] ));
            // If any parse above throws, the flag stays false and the line is kept, so the next
            // read calls Init again.
            mIsInit = true;

            // Clears the line once its values live in the fields. The set flag means the line is
            // never read again.
            dataRow = string.Empty;
        }

        #endregion 私有成员
    }
}
