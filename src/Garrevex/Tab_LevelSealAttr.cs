/*
 * Holds one row of the seal attribute table in ten tab-separated columns: an ID, an Exp threshold
 * parsed as long, and four attribute-id and value pairs. Load parses all of it or, in delay-load
 * mode, stores the row and parses just the ID. Init then fills the rest on the first read of
 * another property.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System;
using UnityEngine;
///<summary>
///乖兽封神属性获得表
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealAttr.xml
///</summary>

namespace Garrevex
{
	public class Tab_LevelSealAttr : IDataUnit
	{
        //ID
        private int m_ID;
        //所需经验值
        private long m_Exp;
        /// <summary>
        /// Attribute ids come from columns 2, 4, 6 and 8.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        /// <summary>
        /// Values come from columns 3, 5, 7 and 9. Entry i comes from column 2i+3 and pairs with
        /// AttrIdList entry i from column 2i+2, so i = 3 reads columns 8 and 9.
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();
        //ID
        public int ID
        {
            get
            {
                // No Init here, because both branches of Load set the ID.
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        ///<summary>
        ///所需经验值
        ///</summary>
        public long Exp
        {
            // The first read after a delay-mode Load parses the stored row once.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp;
            }
			set
			{
				m_Exp= value;
			}
        }
        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
			set
			{
				m_AttrIdList= value;
			}
        }
        public List<int> AttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
			set
			{
				m_AttrValueList= value;
			}
        }
        /// <summary>
        /// Meant to run once on a fresh instance, because the lists are appended to and never
        /// cleared.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            // Exp is parsed with long.Parse, unlike the int columns.
            this.m_Exp = long.Parse(strs[1]);
            this.m_AttrIdList.Add(int.Parse(strs[2]));
            this.m_AttrValueList.Add(int.Parse(strs[3]));
            this.m_AttrIdList.Add(int.Parse(strs[4]));
            this.m_AttrValueList.Add(int.Parse(strs[5]));
            this.m_AttrIdList.Add(int.Parse(strs[6]));
            this.m_AttrValueList.Add(int.Parse(strs[7]));
            this.m_AttrIdList.Add(int.Parse(strs[8]));
            this.m_AttrValueList.Add(int.Parse(strs[9]));
            mIsInit = true;
        }
        //====================自定义begin====================
        private string dataRow=string.Empty;
        private bool mIsInit;
        #region IDataUnit实现
        
        public int GetId()
        {
            return ID;
        }
        #endregion
        /// <summary>
        /// Uses the same interleaved column mapping as Load, so the two must change together.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_Exp = long.Parse(strs[1]);
            this.m_AttrIdList.Add(int.Parse(strs[2]));
            this.m_AttrValueList.Add(int.Parse(strs[3]));
            this.m_AttrIdList.Add(int.Parse(strs[4]));
            this.m_AttrValueList.Add(int.Parse(strs[5]));
            this.m_AttrIdList.Add(int.Parse(strs[6]));
            this.m_AttrValueList.Add(int.Parse(strs[7]));
            this.m_AttrIdList.Add(int.Parse(strs[8]));
            this.m_AttrValueList.Add(int.Parse(strs[9]));
            mIsInit=true;
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
