namespace Garrevex
{
	using System;

	public class Tab_SystemSendUrl : IDataUnit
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

        private bool mIsInit = false;

		private int m_StrDicId;
		public int StrDicId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_StrDicId;
            }
            set
            {
                m_StrDicId = value;
            }
        }

						private string m_UrlShowName;
		public string UrlShowName
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_UrlShowName;
            }
            set
            {
                m_UrlShowName = value;
            }
        }

						private int m_UrlType;
		public int UrlType
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_UrlType;
            }
            set
            {
                m_UrlType = value;
            }
        }

						
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // A row with no tab makes IndexOf return -1 and Substring throw, so even a delayed
                // row needs a tab after the Id.
                m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            string[] longArray = dataRow.Split('\t');
            m_Id = int.Parse(longArray[0]);
            m_StrDicId = int.Parse(longArray[1]);
            // Copied as raw text without trimming or parsing, so an empty column yields an empty
            // string rather than an error.
            m_UrlShowName = longArray[2];
            m_UrlType = int.Parse(longArray[3]);
            mIsInit = true;

        }
        
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Column 0 is skipped because m_Id was set by the delayed Load; Init then clears the
            // row and sets mIsInit, so it runs only once.
            string[] longArray = dataRow.Split('\t');
            m_StrDicId = int.Parse(longArray[1]);
            m_UrlShowName = longArray[2];
            m_UrlType = int.Parse(longArray[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Closes the generic DataInstance base over this row type and adds no members.
    /// </summary>
    public class Tab_SystemSendUrlProvider : DataInstance<Tab_SystemSendUrl>
	{
    }
}
