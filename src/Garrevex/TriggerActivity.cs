namespace Garrevex
{
	using System.Collections.Generic;

	using System;

	public class Tab_TriggerActivity : IDataUnit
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
                // Running Init before the write matters: without it, the first getter would call
                // Init, reparse the row and replace this value with the column's. The length check
                // skips Init when no row is stored.
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_SceneId = value;
            }
        }

						private int m_ScriptID;
		public int ScriptID
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ScriptID;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_ScriptID = value;
            }
        }

						private int m_RefreshType;
		public int RefreshType
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_RefreshType;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_RefreshType = value;
            }
        }

						/// <summary>
						/// Stored as a long and parsed with long.Parse, as EndTime is, so these
						/// columns accept values beyond the int range.
						/// </summary>
						private long m_RefreshTime;
		public long RefreshTime
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_RefreshTime;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_RefreshTime = value;
            }
        }

						private long m_EndTime;
		public long EndTime
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_EndTime;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_EndTime = value;
            }
        }

		/// <summary>
		/// Holds five entries from columns 6 to 10, so index 2 holds column 8. Both Load and Init
		/// append, so the list starts empty and receives its five items once.
		/// </summary>
		private List<int> m_ParamList = new List<int>();
		public List<int> ParamList
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_ParamList;
            }
            set
            {
                // Init runs first because it appends to whatever m_ParamList holds at the time; if
                // it ran later, it would add the row's five values onto the list assigned here.
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_ParamList = value;
            }
        }

						private bool m_IsEffMirror;
		public bool IsEffMirror
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_IsEffMirror;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_IsEffMirror = value;
            }
        }

						private int m_EffActivityBaseId;
		public int EffActivityBaseId
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_EffActivityBaseId;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_EffActivityBaseId = value;
            }
        }

						private bool m_IsMergeAct;
		public bool IsMergeAct
        {
            get
            {
                if(!mIsInit)
                    Init();

                return m_IsMergeAct;
            }
            set
            {
                if(!mIsInit && dataRow.Length > 0)
                    Init();
                m_IsMergeAct = value;
            }
        }

						
		private string dataRow = string.Empty ;
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad )
            {
				this.dataRow = dataRow ;
                // A row with no tab makes IndexOf return -1 and Substring throw, so even a delayed
                // row needs at least one tab after the Id.
                m_Id = int.Parse( dataRow.Substring(0,dataRow.IndexOf('\t')));
                return ;
            }

            string[] longArray = dataRow.Split('\t');
            m_Id = int.Parse(longArray[0]);
            m_SceneId = int.Parse(longArray[1]);
            m_ScriptID = int.Parse(longArray[2]);
            m_RefreshType = int.Parse(longArray[3]);
            m_RefreshTime = long.Parse(longArray[4]);
            m_EndTime = long.Parse(longArray[5]);
            m_ParamList.Add(int.Parse(longArray[6]));
            m_ParamList.Add(int.Parse(longArray[7]));
            m_ParamList.Add(int.Parse(longArray[8]));
            m_ParamList.Add(int.Parse(longArray[9]));
            m_ParamList.Add(int.Parse(longArray[10]));
            // Column 11 is true only for "true" in any letter case; any other text, including "1",
            // gives false. Column 13 for IsMergeAct is read the same way.
            m_IsEffMirror = (longArray[11].ToUpper().Equals("TRUE") == true ? true : false);
            m_EffActivityBaseId = int.Parse(longArray[12]);
            m_IsMergeAct = (longArray[13].ToUpper().Equals("TRUE") == true ? true : false);
            mIsInit = true;

        }
        
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Must run only with a stored row: on an empty row, Split yields one field and reading
            // column 1 throws IndexOutOfRangeException. This is why the setters check
            // dataRow.Length first.
            string[] longArray = dataRow.Split('\t');
            m_SceneId = int.Parse(longArray[1]);
            m_ScriptID = int.Parse(longArray[2]);
            m_RefreshType = int.Parse(longArray[3]);
            m_RefreshTime = long.Parse(longArray[4]);
            m_EndTime = long.Parse(longArray[5]);
            m_ParamList.Add(int.Parse(longArray[6]));
            m_ParamList.Add(int.Parse(longArray[7]));
            m_ParamList.Add(int.Parse(longArray[8]));
            m_ParamList.Add(int.Parse(longArray[9]));
            m_ParamList.Add(int.Parse(longArray[10]));
            m_IsEffMirror = (longArray[11].ToUpper().Equals("TRUE") == true ? true : false);
            m_EffActivityBaseId = int.Parse(longArray[12]);
            m_IsMergeAct = (longArray[13].ToUpper().Equals("TRUE") == true ? true : false);
            mIsInit = true;
            // Emptying the row is what makes later setters skip Init, through their dataRow.Length
            // check.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Closes the generic DataInstance base over this row type and adds no members.
    /// </summary>
    public class Tab_TriggerActivityProvider : DataInstance<Tab_TriggerActivity>
	{
    }
}
