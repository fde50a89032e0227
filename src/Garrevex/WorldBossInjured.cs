namespace Garrevex
{
	using System.Collections.Generic;

	using System;

	public class Tab_WorldBossInjured : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get
            {
            return m_Id;
            }
            set
            {
            m_Id = value;
            }
        }

        /// <summary>
        /// Covers all three lazy properties at once; a single Init fills Level and both lists
        /// together.
        /// </summary>
        private bool mIsInit = false;

		private int m_Level;
		public int Level
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }

		/// <summary>
		/// Gets the first column of each pair, the even columns 2 to 20, as 64-bit values. Index i
		/// holds column 2 + 2i, so index 3 is column 8.
		/// </summary>
		private List<long> m_MaxCombatPowerList = new List<long>();
		public List<long> MaxCombatPowerList
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_MaxCombatPowerList;
            }
            set
            {
                m_MaxCombatPowerList = value;
            }
        }

		/// <summary>
		/// Gets the second column of each pair, the odd columns 3 to 21. Index i holds column 3 +
		/// 2i, so index 3 is column 9, the partner of MaxCombatPowerList[3].
		/// </summary>
		private List<int> m_ImpactList = new List<int>();
		public List<int> ImpactList
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ImpactList;
            }
            set
            {
                m_ImpactList = value;
            }
        }

		
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // Only the Id is parsed here, so GetId works before either list is built.
                m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            // Needs twenty-two columns; reading alternates between the two lists so that each pair
            // is added together. If a column fails to parse, the lists can end with unequal
            // lengths and mIsInit stays false.
            string[] longArray = dataRow.Split('\t');
            m_Id = int.Parse(longArray[0]);
            m_Level = int.Parse(longArray[1]);
            m_MaxCombatPowerList.Add(long.Parse(longArray[2]));
            m_ImpactList.Add(int.Parse(longArray[3]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[4]));
            m_ImpactList.Add(int.Parse(longArray[5]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[6]));
            m_ImpactList.Add(int.Parse(longArray[7]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[8]));
            m_ImpactList.Add(int.Parse(longArray[9]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[10]));
            m_ImpactList.Add(int.Parse(longArray[11]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[12]));
            m_ImpactList.Add(int.Parse(longArray[13]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[14]));
            m_ImpactList.Add(int.Parse(longArray[15]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[16]));
            m_ImpactList.Add(int.Parse(longArray[17]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[18]));
            m_ImpactList.Add(int.Parse(longArray[19]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[20]));
            m_ImpactList.Add(int.Parse(longArray[21]));
            mIsInit = true;

        }
        
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Skips column 0, which the delayed Load already set, then appends to the same lists in
        /// the same alternating order as the direct path, so both paths give identical lists.
        /// </summary>
        private void Init()
        {
            string[] longArray = dataRow.Split('\t');
            m_Level = int.Parse(longArray[1]);
            m_MaxCombatPowerList.Add(long.Parse(longArray[2]));
            m_ImpactList.Add(int.Parse(longArray[3]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[4]));
            m_ImpactList.Add(int.Parse(longArray[5]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[6]));
            m_ImpactList.Add(int.Parse(longArray[7]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[8]));
            m_ImpactList.Add(int.Parse(longArray[9]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[10]));
            m_ImpactList.Add(int.Parse(longArray[11]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[12]));
            m_ImpactList.Add(int.Parse(longArray[13]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[14]));
            m_ImpactList.Add(int.Parse(longArray[15]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[16]));
            m_ImpactList.Add(int.Parse(longArray[17]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[18]));
            m_ImpactList.Add(int.Parse(longArray[19]));
            m_MaxCombatPowerList.Add(long.Parse(longArray[20]));
            m_ImpactList.Add(int.Parse(longArray[21]));
            mIsInit = true;
            // The stored row is cleared after the last pair; mIsInit prevents it from being parsed
            // again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Closes the generic DataInstance base over this row type and adds no members.
    /// </summary>
    public class Tab_WorldBossInjuredProvider : DataInstance<Tab_WorldBossInjured>
	{
    }
}
