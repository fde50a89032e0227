/*
 * Holds one row of seven tab-separated columns: an id, a name, then five integers for quality,
 * required race, passive skill id and two rates. Parsing is eager, or deferred when
 * DataProvider.IsDelayLoad is set. In the deferred case Load keeps the row and reads only the id,
 * and the first getter other than ID calls Init to read columns 1 to 6, mark the row parsed and
 * drop the text. For instance "5\tAbc\t3\t1\t900\t40\t60" gives ID 5, Name "Abc", Quality 3,
 * RaceRequired 1, PassiveSkillId 900, RateOne 40 and RateTwo 60.
 */
using System;

namespace Garrevex
{
    public class Tab_HunJiangSkillValue : IDataUnit
    {

        private int m_ID;

        private string m_Name;

        private int m_Quality;

        private int m_RaceRequired;

        private int m_PassiveSkillId;

        private int m_RateOne;

        private int m_RateTwo;

        /// <summary>
        /// Setters do not change this flag, so in delayed mode a value assigned before the first
        /// lazy getter is overwritten when that getter runs Init.
        /// </summary>
        private bool mIsInit;

        #region IDataUnit成员

        /// <summary>
        /// Never calls Init, because Load has already parsed the id in both modes.
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public string Name
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }

        public int Quality
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_Quality;
            }
            set
            {
                this.m_Quality = value;
            }
        }

        public int RaceRequired
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_RaceRequired;
            }
            set
            {
                this.m_RaceRequired = value;
            }
        }

        public int PassiveSkillId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_PassiveSkillId;
            }
            set
            {
                this.m_PassiveSkillId = value;
            }
        }

        public int RateOne
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_RateOne;
            }
            set
            {
                this.m_RateOne = value;
            }
        }

        public int RateTwo
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_RateTwo;
            }
            set
            {
                this.m_RateTwo = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Taking only the text before the first tab avoids splitting the whole row now.
                // Only the id has to be valid at load time, and a row with no tab makes Substring
                // throw.
                this.m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // A row shorter than seven columns throws IndexOutOfRangeException on indexing,
                // and an empty or non-numeric field throws FormatException. Extra columns are
                // ignored.
                String[] parameters = dataRow.Split('\t');
                this.m_ID = Int32.Parse(parameters[0]);
                // The name is kept as raw text, without trimming or conversion.
                this.m_Name = parameters[1];
                this.m_Quality = Int32.Parse(parameters[2]);
                this.m_RaceRequired = Int32.Parse(parameters[3]);
                this.m_PassiveSkillId = Int32.Parse(parameters[4]);
                this.m_RateOne = Int32.Parse(parameters[5]);
                this.m_RateTwo = Int32.Parse(parameters[6]);
                this.mIsInit = true;
            }
        }

        /// <summary>
        /// Returns the id without triggering Init.
        /// </summary>
        public int GetId()
        {
            return this.ID;
        }

        private void Init()
        {
            // Column 0 is skipped because the delayed Load has already parsed it.
            String[] parameters = this.dataRow.Split('\t');
            this.m_Name = parameters[1];
            this.m_Quality = Int32.Parse(parameters[2]);
            this.m_RaceRequired = Int32.Parse(parameters[3]);
            this.m_PassiveSkillId = Int32.Parse(parameters[4]);
            this.m_RateOne = Int32.Parse(parameters[5]);
            this.m_RateTwo = Int32.Parse(parameters[6]);
            this.mIsInit = true;
            // The stored row is released once every field is filled.
            this.dataRow = String.Empty;
        }

        #endregion


        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; otherwise it is empty.
        /// </summary>
        private string dataRow = string.Empty;
    }
}
