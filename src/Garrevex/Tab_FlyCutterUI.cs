/*
 * Parses one sixteen-column tab-separated row keyed by Level: two integers, one float and four
 * lists of three strings. Load always reads Level from the first column. If
 * DataProvider.IsDelayLoad is set it keeps the row and each other getter calls Init on first
 * access; otherwise it parses everything at once. Init and the eager branch of Load read columns
 * in the same order and must be changed together.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Keyed by Level rather than an Id column; GetId returns it.
    /// </summary>
    public class Tab_FlyCutterUI : IDataUnit
    {
        /// <summary>
        /// Level is set by Load in both modes, so its getter skips the initialisation check.
        /// </summary>
        private int m_Level;
        public int Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }

        /// <summary>
        /// Parsed from column 1 with int.Parse; KnifeNum follows in column 2.
        /// </summary>
        private int m_TimeLinit;
        public int TimeLinit
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_TimeLinit; 
            }
            set { m_TimeLinit = value; }
        }

        private int m_KnifeNum;
        public int KnifeNum
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_KnifeNum; 
            }
            set { m_KnifeNum = value; }
        }

        /// <summary>
        /// Parsed with float.Parse under the invariant culture.
        /// </summary>
        private float m_KnifeFlyTime;
        public float KnifeFlyTime
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_KnifeFlyTime; 
            }
            set { m_KnifeFlyTime = value; }
        }

        /// <summary>
        /// The four name lists each receive three entries from consecutive columns: BombAniNameList
        /// columns 4 to 6, MosterAniNameList 7 to 9, BombSpriteNameList 10 to 12,
        /// MosterSpriteNameList 13 to 15.
        /// </summary>
        private List<string> m_BombAniNameList = new List<string>();
        public List<string> BombAniNameList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_BombAniNameList; 
            }
            set { m_BombAniNameList = value; }
        }

        private List<string> m_MosterAniNameList = new List<string>();
        public List<string> MosterAniNameList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_MosterAniNameList; 
            }
            set { m_MosterAniNameList = value; }
        }

        private List<string> m_BombSpriteNameList = new List<string>();
        public List<string> BombSpriteNameList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_BombSpriteNameList; 
            }
            set { m_BombSpriteNameList = value; }
        }

        private List<string> m_MosterSpriteNameList = new List<string>();
        public List<string> MosterSpriteNameList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_MosterSpriteNameList; 
            }
            set { m_MosterSpriteNameList = value; }
        }


        /// <summary>
        /// In delay mode only the prefix before the first tab is parsed into Level, so a row with
        /// no tab throws from Substring. The eager branch needs all sixteen columns, or indexing
        /// past the end throws.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Level = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArrays = dataRow.Split(new char[] { '\t' });
				int num = 0;
				this.m_Level = int.Parse(strArrays[num++]);
                this.m_TimeLinit = int.Parse(strArrays[num++]);
                this.m_KnifeNum = int.Parse(strArrays[num++]);
                // Column 3, between KnifeNum and the first bomb animation name.
                this.m_KnifeFlyTime = float.Parse(strArrays[num++], CultureInfo.InvariantCulture);
                this.m_BombAniNameList.Add(strArrays[num++]);
                this.m_BombAniNameList.Add(strArrays[num++]);
                this.m_BombAniNameList.Add(strArrays[num++]);
                this.m_MosterAniNameList.Add(strArrays[num++]);
                this.m_MosterAniNameList.Add(strArrays[num++]);
                this.m_MosterAniNameList.Add(strArrays[num++]);
                this.m_BombSpriteNameList.Add(strArrays[num++]);
                this.m_BombSpriteNameList.Add(strArrays[num++]);
                this.m_BombSpriteNameList.Add(strArrays[num++]);
                this.m_MosterSpriteNameList.Add(strArrays[num++]);
                this.m_MosterSpriteNameList.Add(strArrays[num++]);
                this.m_MosterSpriteNameList.Add(strArrays[num++]);
                // Marks the row parsed so the getters return the fields without calling Init.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return this.Level;
        }
        /// <summary>
        /// Starts at 1 because Level was taken from the row prefix. Without the row stored by Load,
        /// Split of the empty string yields one element and the read at index 1 throws.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_TimeLinit = int.Parse(strArrays[num++]);
            this.m_KnifeNum = int.Parse(strArrays[num++]);
            this.m_KnifeFlyTime = float.Parse(strArrays[num++], CultureInfo.InvariantCulture);
            this.m_BombAniNameList.Add(strArrays[num++]);
            this.m_BombAniNameList.Add(strArrays[num++]);
            this.m_BombAniNameList.Add(strArrays[num++]);
            this.m_MosterAniNameList.Add(strArrays[num++]);
            this.m_MosterAniNameList.Add(strArrays[num++]);
            this.m_MosterAniNameList.Add(strArrays[num++]);
            this.m_BombSpriteNameList.Add(strArrays[num++]);
            this.m_BombSpriteNameList.Add(strArrays[num++]);
            this.m_BombSpriteNameList.Add(strArrays[num++]);
            this.m_MosterSpriteNameList.Add(strArrays[num++]);
            this.m_MosterSpriteNameList.Add(strArrays[num++]);
            this.m_MosterSpriteNameList.Add(strArrays[num++]);
            mIsInit = true;
            // The raw row is released only after all fields are filled and mIsInit is set.
            dataRow = string.Empty;
        }
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Adds no members; binds Tab_FlyCutterUI as the row type for DataInstance.
    /// </summary>
    public class Tab_FlyCutterUIProvider : DataInstance<Tab_FlyCutterUI>
    {
    }
}
