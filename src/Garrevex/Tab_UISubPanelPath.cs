/*
 * Maps an integer ID to a path string read from the second tab-separated column of a row. In
 * delayed mode, Load stores the whole row and parses only the ID, and the Path getter fills the
 * path through Init on first read. Otherwise both are set at once.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    public class Tab_UISubPanelPath : IDataUnit
    {
        private int m_ID;
        public int ID {
            set {
                m_ID = value;
            }
            get {
                return m_ID;
            }
        }

        private string m_Path;
        public string Path {
            set {
                m_Path = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Path;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_ID = int.Parse(skillDatas[0]);
            // Taken as-is with no trimming, so an empty column gives an empty path rather than
            // null.
            this.m_Path = skillDatas[1];
            mIsInit = true;
		}

        public int GetId()
        {
            return ID;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Only column 1 is needed; anything after it is ignored.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_Path = ss[1];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_UISubPanelPathProvider : DataInstance<Tab_UISubPanelPath>
    {
    }

}
