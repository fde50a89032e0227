/*
 * Reads one line of a tab-separated table into an integer ID, a Name string, an integer
 * MaxObjectives and a list of twenty-one integers taken from columns 3 to 23. Load either parses
 * everything or, under DataProvider.IsDelayLoad, parses only the ID and lets the first read of
 * another property call Init for the rest. A line therefore needs at least twenty-four fields.
 */
using System.Collections.Generic;
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityObjectivesList : IDataUnit
    {
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
        public  string Name{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        private string m_Name;
        public  int MaxObjectives{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_MaxObjectives;
            }
            set
            {
                m_MaxObjectives = value;
            }
        }
        private int m_MaxObjectives;
        /// <summary>
        /// One parse adds exactly twenty-one entries regardless of MaxObjectives, and nothing in
        /// this class compares the two.
        /// </summary>
        public  List<int> ObjIDList {
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ObjIDList;
            }
            set
            {
                m_ObjIDList = value;
            }
        }
        private List<int> m_ObjIDList = new List<int>();

        private bool mIsInit = false;

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only column 0 is parsed here; the other columns wait in dataRow.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
m_Name = s[1];
m_MaxObjectives = int.Parse(s[2] );
// Appends in column order, so list index k holds column k + 3: index 0 is s[3] and index 20 is
// s[23]. Every one of these cells must be a valid int.
m_ObjIDList.Add(int.Parse(s[3]));
m_ObjIDList.Add(int.Parse(s[4]));
m_ObjIDList.Add(int.Parse(s[5]));
m_ObjIDList.Add(int.Parse(s[6]));
m_ObjIDList.Add(int.Parse(s[7]));
m_ObjIDList.Add(int.Parse(s[8]));
m_ObjIDList.Add(int.Parse(s[9]));
m_ObjIDList.Add(int.Parse(s[10]));
m_ObjIDList.Add(int.Parse(s[11]));
m_ObjIDList.Add(int.Parse(s[12]));
m_ObjIDList.Add(int.Parse(s[13]));
m_ObjIDList.Add(int.Parse(s[14]));
m_ObjIDList.Add(int.Parse(s[15]));
m_ObjIDList.Add(int.Parse(s[16]));
m_ObjIDList.Add(int.Parse(s[17]));
m_ObjIDList.Add(int.Parse(s[18]));
m_ObjIDList.Add(int.Parse(s[19]));
m_ObjIDList.Add(int.Parse(s[20]));
m_ObjIDList.Add(int.Parse(s[21]));
m_ObjIDList.Add(int.Parse(s[22]));
m_ObjIDList.Add(int.Parse(s[23]));

                mIsInit = true;
            }
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Fills Name, MaxObjectives and the list from the stored line, appending to m_ObjIDList in
        /// the same order as the eager path.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_Name = s[1];
m_MaxObjectives = int.Parse(s[2] );
m_ObjIDList.Add(int.Parse(s[3]));
m_ObjIDList.Add(int.Parse(s[4]));
m_ObjIDList.Add(int.Parse(s[5]));
m_ObjIDList.Add(int.Parse(s[6]));
m_ObjIDList.Add(int.Parse(s[7]));
m_ObjIDList.Add(int.Parse(s[8]));
m_ObjIDList.Add(int.Parse(s[9]));
m_ObjIDList.Add(int.Parse(s[10]));
m_ObjIDList.Add(int.Parse(s[11]));
m_ObjIDList.Add(int.Parse(s[12]));
m_ObjIDList.Add(int.Parse(s[13]));
m_ObjIDList.Add(int.Parse(s[14]));
m_ObjIDList.Add(int.Parse(s[15]));
m_ObjIDList.Add(int.Parse(s[16]));
m_ObjIDList.Add(int.Parse(s[17]));
m_ObjIDList.Add(int.Parse(s[18]));
m_ObjIDList.Add(int.Parse(s[19]));
m_ObjIDList.Add(int.Parse(s[20]));
m_ObjIDList.Add(int.Parse(s[21]));
m_ObjIDList.Add(int.Parse(s[22]));
m_ObjIDList.Add(int.Parse(s[23]));
            mIsInit = true;
            // Clears the stored text once its columns are held in fields.
            dataRow = string.Empty;
        }
    }
}
