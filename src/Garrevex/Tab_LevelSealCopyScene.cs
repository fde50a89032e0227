/*
 * Holds one row of the seal CopyScene table in twenty tab-separated columns: an ID, a CopyScene
 * id, twelve item ids and six cost values. Load parses all of them, or in delay-load mode keeps
 * the row and parses only the ID; the first read of another property then runs Init for the rest.
 * The two lists are filled by position and are not paired one to one, since ShowItemList ends with
 * twelve entries and CostValueList with six.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using System;
using UnityEngine;
///<summary>
///乖兽封神CopyScene
///表路径：C:/sgj/Client/Resource/DataTableOutput/Tab_LevelSealCopyScene.xml
///</summary>

namespace Garrevex
{
	public class Tab_LevelSealCopyScene : IDataUnit
	{
        //ID
        private int m_ID;
        //关卡ID
        private int m_CopySceneId;
        //关卡章节物品
        private List<int> m_ShowItemList = new List<int>();
        //关卡所需消耗物品数量
        private List<int> m_CostValueList = new List<int>();
        //ID
        public int ID
        {
            get
            {
                // Read directly, because both branches of Load set the ID.
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        ///<summary>
        ///关卡ID
        ///</summary>
        public int CopySceneId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CopySceneId;
            }
			set
			{
				m_CopySceneId= value;
			}
        }
        ///<summary>
        ///关卡章节物品
        ///</summary>
        public List<int> ShowItemList
        {
            get
            {
                // The first read after a delay-mode Load parses the stored row once, and later
                // reads return the cached values.
                if (!mIsInit)
                {
                    Init();
                }
                // Returns the live list, so a caller's edits are visible to every reader of this
                // instance.
                return m_ShowItemList;
            }
			set
			{
				m_ShowItemList= value;
			}
        }
        ///<summary>
        ///关卡所需消耗物品数量
        ///</summary>
        public List<int> CostValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostValueList;
            }
			set
			{
				m_CostValueList= value;
			}
        }
        /// <summary>
        /// The lists are appended to, so a second call would leave them with 24 and 12 entries.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, and throws ArgumentOutOfRangeException when
                // there is none.
                this.m_ID=int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            this.m_ID = int.Parse(strs[0]);
            this.m_CopySceneId = int.Parse(strs[1]);
            // Columns 2 to 13 become indexes 0 to 11, so index k comes from column k + 2.
            this.m_ShowItemList.Add(int.Parse(strs[2]));
            this.m_ShowItemList.Add(int.Parse(strs[3]));
            this.m_ShowItemList.Add(int.Parse(strs[4]));
            this.m_ShowItemList.Add(int.Parse(strs[5]));
            this.m_ShowItemList.Add(int.Parse(strs[6]));
            this.m_ShowItemList.Add(int.Parse(strs[7]));
            this.m_ShowItemList.Add(int.Parse(strs[8]));
            this.m_ShowItemList.Add(int.Parse(strs[9]));
            this.m_ShowItemList.Add(int.Parse(strs[10]));
            this.m_ShowItemList.Add(int.Parse(strs[11]));
            this.m_ShowItemList.Add(int.Parse(strs[12]));
            this.m_ShowItemList.Add(int.Parse(strs[13]));
            // Columns 14 to 19 become indexes 0 to 5, so index k comes from column k + 14; index
            // 5, for example, comes from column 19.
            this.m_CostValueList.Add(int.Parse(strs[14]));
            this.m_CostValueList.Add(int.Parse(strs[15]));
            this.m_CostValueList.Add(int.Parse(strs[16]));
            this.m_CostValueList.Add(int.Parse(strs[17]));
            this.m_CostValueList.Add(int.Parse(strs[18]));
            this.m_CostValueList.Add(int.Parse(strs[19]));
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
        /// Uses the same mapping as Load from column 1 onward. In delay mode, a row shorter than
        /// twenty fields throws IndexOutOfRangeException here, on the first property read rather
        /// than at load.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            this.m_CopySceneId = int.Parse(strs[1]);
            this.m_ShowItemList.Add(int.Parse(strs[2]));
            this.m_ShowItemList.Add(int.Parse(strs[3]));
            this.m_ShowItemList.Add(int.Parse(strs[4]));
            this.m_ShowItemList.Add(int.Parse(strs[5]));
            this.m_ShowItemList.Add(int.Parse(strs[6]));
            this.m_ShowItemList.Add(int.Parse(strs[7]));
            this.m_ShowItemList.Add(int.Parse(strs[8]));
            this.m_ShowItemList.Add(int.Parse(strs[9]));
            this.m_ShowItemList.Add(int.Parse(strs[10]));
            this.m_ShowItemList.Add(int.Parse(strs[11]));
            this.m_ShowItemList.Add(int.Parse(strs[12]));
            this.m_ShowItemList.Add(int.Parse(strs[13]));
            this.m_CostValueList.Add(int.Parse(strs[14]));
            this.m_CostValueList.Add(int.Parse(strs[15]));
            this.m_CostValueList.Add(int.Parse(strs[16]));
            this.m_CostValueList.Add(int.Parse(strs[17]));
            this.m_CostValueList.Add(int.Parse(strs[18]));
            this.m_CostValueList.Add(int.Parse(strs[19]));
            mIsInit=true;
            // Clears the stored row; mIsInit, set just above, keeps Init from running on it again.
            dataRow=string.Empty;
        }
        //====================自定义end=======================
	}
}
