namespace Garrevex
{
	using System;

	public class Tab_SYHLotteryGuarantee : IDataUnit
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
        /// Guards every getter except Id; once it is true, the getters return the fields directly
        /// without touching the row.
        /// </summary>
        private bool mIsInit = false;

		private int m_TriggerItemId;
		public int TriggerItemId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_TriggerItemId;
            }
            set
            {
                m_TriggerItemId = value;
            }
        }

						private int m_MutexId;
		public int MutexId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_MutexId;
            }
            set
            {
                m_MutexId = value;
            }
        }

						private int m_StartDate;
		public int StartDate
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_StartDate;
            }
            set
            {
                m_StartDate = value;
            }
        }

						private int m_EndDate;
		public int EndDate
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_EndDate;
            }
            set
            {
                m_EndDate = value;
            }
        }

						private int m_DropBoxId;
		public int DropBoxId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_DropBoxId;
            }
            set
            {
                m_DropBoxId = value;
            }
        }

						private int m_GrntCount;
		public int GrntCount
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_GrntCount;
            }
            set
            {
                m_GrntCount = value;
            }
        }

						
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // Only the Id is parsed up front, so GetId works before the other columns are
                // read.
                m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            // Columns map one-to-one in order: 0 Id, 1 TriggerItemId, 2 MutexId, 3 StartDate, 4
            // EndDate, 5 DropBoxId, 6 GrntCount. Any column past 6 is ignored, and a missing or
            // non-numeric one throws.
            string[] longArray = dataRow.Split('\t');
            m_Id = int.Parse(longArray[0]);
            m_TriggerItemId = int.Parse(longArray[1]);
            m_MutexId = int.Parse(longArray[2]);
            m_StartDate = int.Parse(longArray[3]);
            m_EndDate = int.Parse(longArray[4]);
            m_DropBoxId = int.Parse(longArray[5]);
            m_GrntCount = int.Parse(longArray[6]);
            mIsInit = true;

        }
        
        /// <summary>
        /// Returns Id, which never waits on Init, so the value is valid right after either kind of
        /// Load.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Starts at column 1 because the delayed Load already set the Id. One getter call
            // fills all six fields, so later reads of the others do no parsing.
            string[] longArray = dataRow.Split('\t');
            m_TriggerItemId = int.Parse(longArray[1]);
            m_MutexId = int.Parse(longArray[2]);
            m_StartDate = int.Parse(longArray[3]);
            m_EndDate = int.Parse(longArray[4]);
            m_DropBoxId = int.Parse(longArray[5]);
            m_GrntCount = int.Parse(longArray[6]);
            mIsInit = true;
            // Clearing the row after parsing frees it; Init is not entered again because mIsInit
            // is now true.
            dataRow = string.Empty;
        }
    }

    public class Tab_SYHLotteryGuaranteeProvider : DataInstance<Tab_SYHLotteryGuarantee>
	{
    }
}
