/*
 * Holds one tip string, CN, keyed by an integer Id from a tab-separated row. Parsing is either
 * immediate or delayed, as in the other table rows.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    public class Tab_UpdateTips : IDataUnit
    {
        private int m_Id;
        public int Id {
            set {
                m_Id = value;
            }
            get {
                return m_Id;
            }
        }

        private string m_CN;
        public string CN {
            set {
                m_CN = value;
                // Marks the row as parsed, so a later CN read returns the assigned text instead of
                // letting Init overwrite it from a still-stored row.
                mIsInit = true;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_CN;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_Id = int.Parse(skillDatas[0]);
            this.m_CN = skillDatas[1];
            mIsInit = true;
		}

        public int GetId()
        {
            return Id;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            // Column 1 is taken verbatim; any later columns are ignored.
            this.m_CN = ss[1];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_UpdateTipsProvider : DataInstance<Tab_UpdateTips>
    {
    }

}
