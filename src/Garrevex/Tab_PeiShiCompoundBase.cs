/*
 * Parses one tab-separated row of at least 24 columns into a record. The record has a name,
 * integer settings, a flag, two strings, one required ID/number pair and four attribute ID/value
 * pairs. Load either parses every column at once or, when DataProvider.IsDelayLoad is set, stores
 * the text and parses only the ID. In the lazy case Init builds the rest the first time a non-ID
 * property is read. The Require lists and the Attr lists are parallel: the same index in each pair
 * of lists belongs together.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_PeiShiCompoundBase : IDataUnit
    {          
        #region Properties
        private int m_ID;
		public int ID
		{
            set { m_ID = value; }
			get { return m_ID; }
        }
        
        private string m_Name;
		public string Name
		{
            set { m_Name = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Name; 
			}
        }
        
        private int m_Type;
		public int Type
		{
            set { m_Type = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Type; 
			}
        }
        
        /// <summary>
        /// Gets one entry per parse, from column 3; RequireNumList[0], from column 4, is its paired
        /// value.
        /// </summary>
        private List<int> m_RequireIDList = new List<int>();
        public  List<int> RequireIDList
        {
            set { m_RequireIDList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_RequireIDList; 
			}
		}
        private List<int> m_RequireNumList = new List<int>();
        public  List<int> RequireNumList
        {
            set { m_RequireNumList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_RequireNumList; 
			}
		}
        
        private int m_Sort;
		public int Sort
		{
            set { m_Sort = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Sort; 
			}
        }
        
        private int m_LimitType;
		public int LimitType
		{
            set { m_LimitType = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_LimitType; 
			}
        }
        
        private int m_LimitValue;
		public int LimitValue
		{
            set { m_LimitValue = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_LimitValue; 
			}
        }
        
        private int m_UnLockItemId;
		public int UnLockItemId
		{
            set { m_UnLockItemId = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_UnLockItemId; 
			}
        }
        
        private int m_AvatarExp;
		public int AvatarExp
		{
            set { m_AvatarExp = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_AvatarExp; 
			}
        }
        
        private int m_Quality;
		public int Quality
		{
            set { m_Quality = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Quality; 
			}
        }
        
        private int m_StrID;
		public int StrID
		{
            set { m_StrID = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_StrID; 
			}
        }
        
        private bool m_EquipOnGet;
		public bool EquipOnGet
		{
            set { m_EquipOnGet = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_EquipOnGet; 
			}
        }
        
        private string m_EffectName;
		public string EffectName
		{
            set { m_EffectName = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_EffectName; 
			}
        }
        
        private string m_Icon;
		public string Icon
		{
            set { m_Icon = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Icon; 
			}
        }
        
        private int m_DurationTime;
		public int DurationTime
		{
            set { m_DurationTime = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_DurationTime; 
			}
        }
        
        /// <summary>
        /// Filled from the even columns 16, 18, 20 and 22; AttrIdList[i] pairs with
        /// AttrValueList[i], which comes from the next column.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        public  List<int> AttrIdList
        {
            set { m_AttrIdList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_AttrIdList; 
			}
		}
        /// <summary>
        /// Filled from the odd columns 17, 19, 21 and 23, so AttrValueList[2] is column 21 and
        /// belongs to AttrIdList[2] from column 20.
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();
        public  List<int> AttrValueList
        {
            set { m_AttrValueList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_AttrValueList; 
			}
		}
        /// <summary>
        /// No setter changes it, so in lazy mode a value or list assigned before the first read is
        /// overwritten or appended to when Init runs.
        /// </summary>
        private bool mIsInit = false;
        #endregion
        
        #region IDataUnit接口实现
        /// <summary>
        /// Expects one raw row per instance; in eager mode a repeated call appends a second copy of
        /// each list's entries, while the scalar fields are simply replaced.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('	')));
                return;
            }

            // Cells beyond column 23 are ignored; fewer than 24 cells makes indexing strs throw.
            string[] strs = dataRow.Split('	');
            m_ID = int.Parse(strs[0]);
            m_Name= strs[1];
            m_Type= int.Parse(strs[2]);
            m_RequireIDList.Add(int.Parse(strs[3]));
            m_RequireNumList.Add(int.Parse(strs[4]));
            m_Sort= int.Parse(strs[5]);
            m_LimitType= int.Parse(strs[6]);
            m_LimitValue= int.Parse(strs[7]);
            m_UnLockItemId= int.Parse(strs[8]);
            m_AvatarExp= int.Parse(strs[9]);
            m_Quality= int.Parse(strs[10]);
            m_StrID= int.Parse(strs[11]);
            // Case-insensitive match against "TRUE": "true" and "True" give true, and any other
            // cell text, including "1", gives false.
            m_EquipOnGet= strs[12].ToUpper().Equals("TRUE")?true:false;
            // EffectName and Icon are copied as raw cell text with no parsing, so an empty cell
            // gives an empty string rather than null.
            m_EffectName= strs[13];
            m_Icon= strs[14];
            m_DurationTime= int.Parse(strs[15]);
            // The alternating Adds keep the two attribute lists the same length, with one ID and
            // one value per pair and four pairs in total.
            m_AttrIdList.Add(int.Parse(strs[16]));
            m_AttrValueList.Add(int.Parse(strs[17]));
            m_AttrIdList.Add(int.Parse(strs[18]));
            m_AttrValueList.Add(int.Parse(strs[19]));
            m_AttrIdList.Add(int.Parse(strs[20]));
            m_AttrValueList.Add(int.Parse(strs[21]));
            m_AttrIdList.Add(int.Parse(strs[22]));
            m_AttrValueList.Add(int.Parse(strs[23]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Runs from the first non-ID getter while mIsInit is false and reads the row stored by
        /// Load. On an instance never loaded the stored text is empty, so Split yields a single
        /// cell and strs[1] throws.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('	');
            m_Name= strs[1];
            m_Type= int.Parse(strs[2]);
            m_RequireIDList.Add(int.Parse(strs[3]));
            m_RequireNumList.Add(int.Parse(strs[4]));
            m_Sort= int.Parse(strs[5]);
            m_LimitType= int.Parse(strs[6]);
            m_LimitValue= int.Parse(strs[7]);
            m_UnLockItemId= int.Parse(strs[8]);
            m_AvatarExp= int.Parse(strs[9]);
            m_Quality= int.Parse(strs[10]);
            m_StrID= int.Parse(strs[11]);
            m_EquipOnGet= strs[12].ToUpper().Equals("TRUE")?true:false;
            m_EffectName= strs[13];
            m_Icon= strs[14];
            m_DurationTime= int.Parse(strs[15]);
            m_AttrIdList.Add(int.Parse(strs[16]));
            m_AttrValueList.Add(int.Parse(strs[17]));
            m_AttrIdList.Add(int.Parse(strs[18]));
            m_AttrValueList.Add(int.Parse(strs[19]));
            m_AttrIdList.Add(int.Parse(strs[20]));
            m_AttrValueList.Add(int.Parse(strs[21]));
            m_AttrIdList.Add(int.Parse(strs[22]));
            m_AttrValueList.Add(int.Parse(strs[23]));
            mIsInit = true;
            // From here on the stored row is gone and only the parsed fields remain; mIsInit keeps
            // getters from calling Init again.
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
        #endregion
    }
    
    /// <summary>
    /// Adds no members; behaviour comes from DataInstance&lt;Tab_PeiShiCompoundBase&gt;.
    /// </summary>
    public class Tab_PeiShiCompoundBaseProvider : DataInstance<Tab_PeiShiCompoundBase>
    {
    }
    

}
