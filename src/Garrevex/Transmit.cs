namespace Garrevex
{
	using System;
	using System.Globalization;

	public class Tab_Transmit : IDataUnit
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

        /// <summary>
        /// Stays false after a delayed Load until a getter runs Init; a direct Load sets it once
        /// column 9 is parsed.
        /// </summary>
        private bool mIsInit = false;

		private int m_SceneId;
		public int SceneId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_SceneId;
            }
            set
            {
                m_SceneId = value;
            }
        }

						private float m_SrcPosX;
		public float SrcPosX
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_SrcPosX;
            }
            set
            {
                m_SrcPosX = value;
            }
        }

						private float m_SrcPosZ;
		public float SrcPosZ
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_SrcPosZ;
            }
            set
            {
                m_SrcPosZ = value;
            }
        }

						private float m_DestPosX;
		public float DestPosX
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_DestPosX;
            }
            set
            {
                m_DestPosX = value;
            }
        }

						private float m_DestPosZ;
		public float DestPosZ
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_DestPosZ;
            }
            set
            {
                m_DestPosZ = value;
            }
        }

						private float m_FaceDir;
		public float FaceDir
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_FaceDir;
            }
            set
            {
                m_FaceDir = value;
            }
        }

						private float m_Range;
		public float Range
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_Range;
            }
            set
            {
                m_Range = value;
            }
        }

						/// <summary>
						/// Filled from column 8, the second-to-last column, not next to SrcPosX and
						/// SrcPosZ in columns 2 and 3.
						/// </summary>
						private float m_SrcPosY;
		public float SrcPosY
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_SrcPosY;
            }
            set
            {
                m_SrcPosY = value;
            }
        }

						/// <summary>
						/// Filled from column 9, the last column read; a row with only nine columns
						/// throws there before mIsInit is set.
						/// </summary>
						private float m_DestPosY;
		public float DestPosY
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_DestPosY;
            }
            set
            {
                m_DestPosY = value;
            }
        }

						
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // Parses only the text before the first tab, so for a row beginning "5" followed
                // by a tab, ID is 5 and the other columns stay unread.
                m_ID = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            // Column 0 is the integer ID and column 1 the integer scene id; columns 2 to 9 are all
            // floats.
            string[] longArray = dataRow.Split('\t');
            m_ID = int.Parse(longArray[0]);
            m_SceneId = int.Parse(longArray[1]);
            // InvariantCulture fixes the decimal separator to '.', so "12.5" parses to 12.5
            // whatever the machine locale is.
            m_SrcPosX = float.Parse(longArray[2], CultureInfo.InvariantCulture);
            m_SrcPosZ = float.Parse(longArray[3], CultureInfo.InvariantCulture);
            m_DestPosX = float.Parse(longArray[4], CultureInfo.InvariantCulture);
            m_DestPosZ = float.Parse(longArray[5], CultureInfo.InvariantCulture);
            m_FaceDir = float.Parse(longArray[6], CultureInfo.InvariantCulture);
            m_Range = float.Parse(longArray[7], CultureInfo.InvariantCulture);
            m_SrcPosY = float.Parse(longArray[8], CultureInfo.InvariantCulture);
            m_DestPosY = float.Parse(longArray[9], CultureInfo.InvariantCulture);
            mIsInit = true;

        }
        
        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Mirrors the direct parse in Load, minus column 0; the float columns use the same
            // invariant culture, so delayed and direct loads give the same values.
            string[] longArray = dataRow.Split('\t');
            m_SceneId = int.Parse(longArray[1]);
            m_SrcPosX = float.Parse(longArray[2], CultureInfo.InvariantCulture);
            m_SrcPosZ = float.Parse(longArray[3], CultureInfo.InvariantCulture);
            m_DestPosX = float.Parse(longArray[4], CultureInfo.InvariantCulture);
            m_DestPosZ = float.Parse(longArray[5], CultureInfo.InvariantCulture);
            m_FaceDir = float.Parse(longArray[6], CultureInfo.InvariantCulture);
            m_Range = float.Parse(longArray[7], CultureInfo.InvariantCulture);
            m_SrcPosY = float.Parse(longArray[8], CultureInfo.InvariantCulture);
            m_DestPosY = float.Parse(longArray[9], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Clears the row once all nine fields are parsed; mIsInit keeps Init from running on
            // the empty string.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Closes the generic DataInstance base over this row type and adds no members.
    /// </summary>
    public class Tab_TransmitProvider : DataInstance<Tab_Transmit>
	{
    }
}
