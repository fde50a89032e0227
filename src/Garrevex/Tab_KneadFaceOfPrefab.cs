/*
 * Holds one preset face row: MenPai, sex, face image path, 21 face slider values, a hair value, 5
 * makeup values and three display strings, parsed from a tab-separated line. Load parses
 * everything at once, or in delay mode keeps the line and parses only the id. The two lists are
 * created with the object and filled by appending, in Load or in Init. Init must therefore run at
 * most once per row, which mIsInit guarantees after it succeeds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_KneadFaceOfPrefab : IDataUnit
	{
        private int m_Id;       //id
        private int m_MenPai;       //门派(职业)
        private int m_Sex;       //性别
        private string m_FacePath;       //脸图路径
        private int m_FaceType;       //男女
        /// <summary>
        /// Receives 21 values, from columns 5 through 25 in column order. Index 0 of the list is
        /// column 5.
        /// </summary>
        private List<int> m_FaceValueList = new List<int>();
        private int m_HairValue;       //发型
        /// <summary>
        /// Receives 5 values, from columns 27 through 31. Index 0 is column 27.
        /// </summary>
        private List<int> m_MakeUpValueList = new List<int>();
        private string m_PrefabIcon;       //图标
        private string m_DescStr;       //描述
        private string m_SecondDescStr;       //二级界面描述

		/// <summary>id</summary>
		public int Id { get { return m_Id; } set { m_Id = value; } }

        /// <summary>门派(职业)</summary>
        public int MenPai { get { if (!mIsInit) { Init(); }; return m_MenPai; } set { m_MenPai = value; } } 

        /// <summary>性别</summary>
        public int Sex { get { if (!mIsInit) { Init(); }; return m_Sex; } set { m_Sex = value; } } 

        /// <summary>脸图路径</summary>
        public string FacePath { get { if (!mIsInit) { Init(); }; return m_FacePath; } set { m_FacePath = value; } } 

        /// <summary>男女</summary>
        public int FaceType { get { if (!mIsInit) { Init(); }; return m_FaceType; } set { m_FaceType = value; } } 

        /// <summary>
        /// Returns the live list, not a copy, so a caller's edits change the cached row. If a
        /// setter replaces the list before the first read in delay mode, Init appends into the new
        /// list.
        /// </summary>
        public List<int> FaceValueList
        { 
            get { if (!mIsInit) { Init(); }; return m_FaceValueList; } 
            set { m_FaceValueList = value; } 
        }

        /// <summary>发型</summary>
        public int HairValue { get { if (!mIsInit) { Init(); }; return m_HairValue; } set { m_HairValue = value; } } 

        public List<int> MakeUpValueList
        { 
            get { if (!mIsInit) { Init(); }; return m_MakeUpValueList; } 
            set { m_MakeUpValueList = value; } 
        }

        /// <summary>图标</summary>
        public string PrefabIcon { get { if (!mIsInit) { Init(); }; return m_PrefabIcon; } set { m_PrefabIcon = value; } } 

        /// <summary>描述</summary>
        public string DescStr { get { if (!mIsInit) { Init(); }; return m_DescStr; } set { m_DescStr = value; } } 

        /// <summary>二级界面描述</summary>
        public string SecondDescStr { get { if (!mIsInit) { Init(); }; return m_SecondDescStr; } set { m_SecondDescStr = value; } } 

		/// <summary>
		/// Needs at least 35 columns, indexes 0 to 34. Hair value at 26 sits between the two list
		/// ranges, and the icon and two description strings close the row at 32 to 34. All numeric
		/// columns are parsed with int.Parse and the current culture.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_Id = int.Parse(fields[0]);
                m_MenPai = int.Parse(fields[1]);
                m_Sex = int.Parse(fields[2]);
                m_FacePath = fields[3];
                m_FaceType = int.Parse(fields[4]);
                // Appending one column per call keeps list order equal to column order. Reordering
                // these lines changes which slider each index feeds.
                m_FaceValueList.Add(int.Parse(fields[5]));
                m_FaceValueList.Add(int.Parse(fields[6]));
                m_FaceValueList.Add(int.Parse(fields[7]));
                m_FaceValueList.Add(int.Parse(fields[8]));
                m_FaceValueList.Add(int.Parse(fields[9]));
                m_FaceValueList.Add(int.Parse(fields[10]));
                m_FaceValueList.Add(int.Parse(fields[11]));
                m_FaceValueList.Add(int.Parse(fields[12]));
                m_FaceValueList.Add(int.Parse(fields[13]));
                m_FaceValueList.Add(int.Parse(fields[14]));
                m_FaceValueList.Add(int.Parse(fields[15]));
                m_FaceValueList.Add(int.Parse(fields[16]));
                m_FaceValueList.Add(int.Parse(fields[17]));
                m_FaceValueList.Add(int.Parse(fields[18]));
                m_FaceValueList.Add(int.Parse(fields[19]));
                m_FaceValueList.Add(int.Parse(fields[20]));
                m_FaceValueList.Add(int.Parse(fields[21]));
                m_FaceValueList.Add(int.Parse(fields[22]));
                m_FaceValueList.Add(int.Parse(fields[23]));
                m_FaceValueList.Add(int.Parse(fields[24]));
                m_FaceValueList.Add(int.Parse(fields[25]));
                // Column 26 separates the face list from the makeup list, so the two ranges are
                // not contiguous.
                m_HairValue = int.Parse(fields[26]);
                m_MakeUpValueList.Add(int.Parse(fields[27]));
                m_MakeUpValueList.Add(int.Parse(fields[28]));
                m_MakeUpValueList.Add(int.Parse(fields[29]));
                m_MakeUpValueList.Add(int.Parse(fields[30]));
                m_MakeUpValueList.Add(int.Parse(fields[31]));
                m_PrefabIcon = fields[32];
                m_DescStr = fields[33];
                m_SecondDescStr = fields[34];

                // Setting the flag here matters more than in the other tables: a later Init would
                // append another 26 values to the already filled lists.
                mIsInit = true;
            }
		}

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        bool mIsInit = false;

        /// <summary>
        /// Same column layout as the eager branch of Load, minus the id. It appends to whatever
        /// lists the fields hold at the time.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_MenPai = int.Parse(fields[1]);
            m_Sex = int.Parse(fields[2]);
            m_FacePath = fields[3];
            m_FaceType = int.Parse(fields[4]);
            m_FaceValueList.Add(int.Parse(fields[5]));
            m_FaceValueList.Add(int.Parse(fields[6]));
            m_FaceValueList.Add(int.Parse(fields[7]));
            m_FaceValueList.Add(int.Parse(fields[8]));
            m_FaceValueList.Add(int.Parse(fields[9]));
            m_FaceValueList.Add(int.Parse(fields[10]));
            m_FaceValueList.Add(int.Parse(fields[11]));
            m_FaceValueList.Add(int.Parse(fields[12]));
            m_FaceValueList.Add(int.Parse(fields[13]));
            m_FaceValueList.Add(int.Parse(fields[14]));
            m_FaceValueList.Add(int.Parse(fields[15]));
            m_FaceValueList.Add(int.Parse(fields[16]));
            m_FaceValueList.Add(int.Parse(fields[17]));
            m_FaceValueList.Add(int.Parse(fields[18]));
            m_FaceValueList.Add(int.Parse(fields[19]));
            m_FaceValueList.Add(int.Parse(fields[20]));
            m_FaceValueList.Add(int.Parse(fields[21]));
            m_FaceValueList.Add(int.Parse(fields[22]));
            m_FaceValueList.Add(int.Parse(fields[23]));
            m_FaceValueList.Add(int.Parse(fields[24]));
            m_FaceValueList.Add(int.Parse(fields[25]));
            m_HairValue = int.Parse(fields[26]);
            m_MakeUpValueList.Add(int.Parse(fields[27]));
            m_MakeUpValueList.Add(int.Parse(fields[28]));
            m_MakeUpValueList.Add(int.Parse(fields[29]));
            m_MakeUpValueList.Add(int.Parse(fields[30]));
            m_MakeUpValueList.Add(int.Parse(fields[31]));
            m_PrefabIcon = fields[32];
            m_DescStr = fields[33];
            m_SecondDescStr = fields[34];

            mIsInit = true;
            // The stored line is discarded after parsing; only the flag prevents a second pass
            // that would double the list contents.
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to the preset face row type with no extra members.
	/// </summary>
	public class Tab_KneadFaceOfPrefabProvider : DataInstance<Tab_KneadFaceOfPrefab>
	{
	}
}
