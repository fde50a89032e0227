namespace Garrevex
{
	using System;

	public class Tab_SystemBroadcast : IDataUnit
    {
        private int m_ID;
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

        private bool mIsInit = false;

		private int m_TriggerType;
		public int TriggerType
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_TriggerType;
            }
            set
            {
                m_TriggerType = value;
            }
        }

						/// <summary>
						/// Kept as a long and parsed with long.Parse, so unlike the other columns
						/// this one may hold values beyond the int range.
						/// </summary>
						private long m_TriggerTime;
		public long TriggerTime
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_TriggerTime;
            }
            set
            {
                m_TriggerTime = value;
            }
        }

						private int m_StrDic;
		public int StrDic
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_StrDic;
            }
            set
            {
                m_StrDic = value;
            }
        }

						private int m_ChannelId;
		public int ChannelId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ChannelId;
            }
            set
            {
                m_ChannelId = value;
            }
        }

						private int m_ActivityID;
		public int ActivityID
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ActivityID;
            }
            set
            {
                m_ActivityID = value;
            }
        }

						private int m_ServerTimeLimit;
		public int ServerTimeLimit
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ServerTimeLimit;
            }
            set
            {
                m_ServerTimeLimit = value;
            }
        }

						private int m_BroadCastType;
		public int BroadCastType
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_BroadCastType;
            }
            set
            {
                m_BroadCastType = value;
            }
        }

						
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // Only the leading ID is read here; the rest of the row stays as text until a
                // getter asks for it.
                m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            // Columns 0 to 7 are read by position, with column 2 as the long. Extra columns are
            // ignored; a missing column throws IndexOutOfRangeException and a non-numeric one
            // throws FormatException.
            string[] longArray = dataRow.Split('\t');
            m_ID = int.Parse(longArray[0]);
            m_TriggerType = int.Parse(longArray[1]);
            m_TriggerTime = long.Parse(longArray[2]);
            m_StrDic = int.Parse(longArray[3]);
            m_ChannelId = int.Parse(longArray[4]);
            m_ActivityID = int.Parse(longArray[5]);
            m_ServerTimeLimit = int.Parse(longArray[6]);
            m_BroadCastType = int.Parse(longArray[7]);
            mIsInit = true;

        }
        
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Runs at most once per instance, on the first getter read after a delayed Load. It relies
        /// on dataRow still holding the full row, since an empty row splits into a single field and
        /// column 1 would not exist.
        /// </summary>
        private void Init()
        {
            string[] longArray = dataRow.Split('\t');
            m_TriggerType = int.Parse(longArray[1]);
            m_TriggerTime = long.Parse(longArray[2]);
            m_StrDic = int.Parse(longArray[3]);
            m_ChannelId = int.Parse(longArray[4]);
            m_ActivityID = int.Parse(longArray[5]);
            m_ServerTimeLimit = int.Parse(longArray[6]);
            m_BroadCastType = int.Parse(longArray[7]);
            mIsInit = true;
            // Clearing the row frees the text now that every field holds its parsed value.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Closes the generic DataInstance base over this row type and adds no members.
    /// </summary>
    public class Tab_SystemBroadcastProvider : DataInstance<Tab_SystemBroadcast>
	{
    }
}
