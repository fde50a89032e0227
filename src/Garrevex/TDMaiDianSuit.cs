/*
 * Turns one tab-separated text row into a typed record of 31 cells: the ID in cell 0, and the
 * other fields, including three int lists of fixed length, in cells 1 to 30. When
 * DataProvider.IsDelayLoad is false, Load parses every cell at once. When it is true, Load keeps
 * the raw row and parses only the ID, and the first read of any other getter calls Init, which
 * parses the stored row and sets mIsInit. ID and GetId never trigger that parse. The empty
 * provider class at the end closes DataInstance over this row type.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MaiDianSuit

    public class Tab_MaiDianSuit : IDataUnit
    {
		private int m_ID;
        /// <summary>
        /// ID has no lazy check because Load fills m_ID in both modes, so reading it never forces
        /// the rest of the row to be parsed.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private int m_System; 		 
		/// <summary>
		/// Every getter below follows this pattern. On a delayed row, the first read of any one of
		/// them runs Init, which fills all the lazy fields together, so later reads of any field
		/// return stored values without parsing again.
		/// </summary>
		public int System
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_System;
            }
            // Setters leave mIsInit alone. On a delayed row, a value assigned here before any
            // getter has run is replaced when a later get calls Init.
            set { m_System = value; }
		}
		
		private int m_Switch; 		 
		public int Switch
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Switch;
            }
            set { m_Switch = value; }
		}
		
		private int m_Conditon; 		 
		public int Conditon
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Conditon;
            }
            set { m_Conditon = value; }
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
            set { m_Name = value; }
		}
		
		private string m_Nameicon; 		 
		public string Nameicon
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Nameicon;
            }
            set { m_Nameicon = value; }
		}
		/// <summary>
		/// Each parse appends exactly five entries, from cells 6 to 10. The setter replaces the
		/// list object, so a list assigned before Init runs gets those five values appended to it.
		/// </summary>
		private List<int> m_ItemList = new List<int>();
		public List<int> ItemList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ItemList;
            }
            set { m_ItemList = value; }
		}
		private List<int> m_SkillList = new List<int>();
		public List<int> SkillList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_SkillList;
            }
            set { m_SkillList = value; }
		}
		
		private string m_Photo; 		 
		public string Photo
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Photo;
            }
            set { m_Photo = value; }
		}
		
		private float m_PositionX; 		 
		public float PositionX
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_PositionX;
            }
            set { m_PositionX = value; }
		}
		
		private float m_PositionY; 		 
		public float PositionY
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_PositionY;
            }
            set { m_PositionY = value; }
		}
		
		private int m_Model; 		 
		public int Model
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Model;
            }
            set { m_Model = value; }
		}
		
		private int m_Button; 		 
		public int Button
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Button;
            }
            set { m_Button = value; }
		}
		
		private int m_Wear; 		 
		public int Wear
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Wear;
            }
            set { m_Wear = value; }
		}
		
		private string m_NameiconSelect; 		 
		public string NameiconSelect
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_NameiconSelect;
            }
            set { m_NameiconSelect = value; }
		}

		/// <summary>
		/// Filled with two entries, from cells 23 and 24.
		/// </summary>
		private List<int> m_unlockDescStrIdList = new List<int>();
		public List<int> unlockDescStrIdList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_unlockDescStrIdList;
            }
            set { m_unlockDescStrIdList = value; }
		}
		
		private int m_GetNewModelId; 		 
		public int GetNewModelId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_GetNewModelId;
            }
            set { m_GetNewModelId = value; }
		}
		
		private int m_OpenServerDay; 		 
		public int OpenServerDay
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_OpenServerDay;
            }
            set { m_OpenServerDay = value; }
		}
		
		/// <summary>
		/// Read from text rather than with int.Parse; see the comparison in Load.
		/// </summary>
		private bool m_IsLevelHundred; 		 
		public bool IsLevelHundred
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_IsLevelHundred;
            }
            set { m_IsLevelHundred = value; }
		}
		
		private float m_ModelScale; 		 
		public float ModelScale
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ModelScale;
            }
            set { m_ModelScale = value; }
		}
		
		private float m_XOffSet; 		 
		public float XOffSet
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_XOffSet;
            }
            set { m_XOffSet = value; }
		}
		
		private float m_YOffSet; 		 
		public float YOffSet
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_YOffSet;
            }
            set { m_YOffSet = value; }
		}
		
        /// <summary>
        /// The raw row is kept only in delayed mode. Init sets it back to string.Empty after
        /// parsing, so the text is not held alongside the parsed fields.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            // In the delayed path only the text before the first tab is parsed. For "42\t1\t0..."
            // IndexOf gives 2 and Substring(0, 2) yields "42". A row with no tab gives IndexOf -1,
            // and Substring then throws ArgumentOutOfRangeException.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// Split keeps the empty cells between adjacent tabs, so column positions stay fixed.
			// The row needs at least 31 cells or indexing throws IndexOutOfRangeException, and an
			// empty or non-numeric cell read with int.Parse throws FormatException.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_System = int.Parse(cellList[1]);

			m_Switch = int.Parse(cellList[2]);

			m_Conditon = int.Parse(cellList[3]);

			m_Name = cellList[4];

			m_Nameicon = cellList[5];

			// These Add calls do not clear the list first, so the list holds five values only when
			// the row is parsed once.
			m_ItemList.Add(int.Parse(cellList[6]));
			m_ItemList.Add(int.Parse(cellList[7]));
			m_ItemList.Add(int.Parse(cellList[8]));
			m_ItemList.Add(int.Parse(cellList[9]));
			m_ItemList.Add(int.Parse(cellList[10]));

			m_SkillList.Add(int.Parse(cellList[11]));
			m_SkillList.Add(int.Parse(cellList[12]));
			m_SkillList.Add(int.Parse(cellList[13]));
			m_SkillList.Add(int.Parse(cellList[14]));
			m_SkillList.Add(int.Parse(cellList[15]));

			m_Photo = cellList[16];

			// InvariantCulture makes '.' the decimal separator whatever the device locale, so
			// "1.5" reads as 1.5 even where ',' is the local separator.
			m_PositionX = float.Parse(cellList[17], CultureInfo.InvariantCulture);

			m_PositionY = float.Parse(cellList[18], CultureInfo.InvariantCulture);

			m_Model = int.Parse(cellList[19]);

			m_Button = int.Parse(cellList[20]);

			m_Wear = int.Parse(cellList[21]);

			m_NameiconSelect = cellList[22];

			m_unlockDescStrIdList.Add(int.Parse(cellList[23]));
			m_unlockDescStrIdList.Add(int.Parse(cellList[24]));

			m_GetNewModelId = int.Parse(cellList[25]);

			m_OpenServerDay = int.Parse(cellList[26]);

			// Any casing of true, such as "true" or "True", yields true. Every other text,
			// including "1" or an empty cell, yields false without throwing.
			m_IsLevelHundred = cellList[27].ToUpper().Equals("TRUE");

			m_ModelScale = float.Parse(cellList[28], CultureInfo.InvariantCulture);

			m_XOffSet = float.Parse(cellList[29], CultureInfo.InvariantCulture);

			m_YOffSet = float.Parse(cellList[30], CultureInfo.InvariantCulture);

            // Marks the record as complete so getters skip Init. Without this flag, the first get
            // would split dataRow, which stays empty in this path, and a[1] would be out of range.
            mIsInit = true;
        }

        /// <summary>
        /// Returns the same key as ID and, like it, does not trigger Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
				
		/// <summary>
		/// False until a full parse has finished in either Load or Init; every lazy getter checks
		/// it.
		/// </summary>
		private bool mIsInit;
        private void Init()
        {
            // Cell 0 is skipped because Load already parsed the ID from it. The column order here
            // must match Load's exactly, because both paths fill the same fields from the same
            // cells.
            string[] a = dataRow.Split('\t');

			m_System = int.Parse(a[1]);

			m_Switch = int.Parse(a[2]);

			m_Conditon = int.Parse(a[3]);

			m_Name = a[4];

			m_Nameicon = a[5];

			m_ItemList.Add(int.Parse(a[6]));
			m_ItemList.Add(int.Parse(a[7]));
			m_ItemList.Add(int.Parse(a[8]));
			m_ItemList.Add(int.Parse(a[9]));
			m_ItemList.Add(int.Parse(a[10]));

			m_SkillList.Add(int.Parse(a[11]));
			m_SkillList.Add(int.Parse(a[12]));
			m_SkillList.Add(int.Parse(a[13]));
			m_SkillList.Add(int.Parse(a[14]));
			m_SkillList.Add(int.Parse(a[15]));

			m_Photo = a[16];

			m_PositionX = float.Parse(a[17], CultureInfo.InvariantCulture);

			m_PositionY = float.Parse(a[18], CultureInfo.InvariantCulture);

			m_Model = int.Parse(a[19]);

			m_Button = int.Parse(a[20]);

			m_Wear = int.Parse(a[21]);

			m_NameiconSelect = a[22];

			m_unlockDescStrIdList.Add(int.Parse(a[23]));
			m_unlockDescStrIdList.Add(int.Parse(a[24]));

			m_GetNewModelId = int.Parse(a[25]);

			m_OpenServerDay = int.Parse(a[26]);

			m_IsLevelHundred = a[27].ToUpper().Equals("TRUE");

			m_ModelScale = float.Parse(a[28], CultureInfo.InvariantCulture);

			m_XOffSet = float.Parse(a[29], CultureInfo.InvariantCulture);

			m_YOffSet = float.Parse(a[30], CultureInfo.InvariantCulture);
            
            // The flag is set before dataRow is cleared, so no later getter re-enters Init on the
            // emptied string.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    
    /// <summary>
    /// Declares no members of its own; it only closes DataInstance over Tab_MaiDianSuit.
    /// </summary>
    public class Tab_MaiDianSuitProvider : DataInstance<Tab_MaiDianSuit> {}
    #endregion
}
