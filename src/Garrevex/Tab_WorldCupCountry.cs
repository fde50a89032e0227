/*
 * Reads a country entry with an integer ID and two strings: a name from column 1 and an icon from
 * column 2. Load either sets both at once or, in delayed mode, stores the row and the ID. The
 * first read of Name or Icon then runs Init, which fills both.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    public class Tab_WorldCupCountry : IDataUnit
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

        private string m_Name;
        public string Name {
            set {
                m_Name = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Name;
            }
        }

        private string m_Icon;
        public string Icon {
            set {
                m_Icon = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Icon;
            }
        }

        /// <summary>
        /// Needs at least three columns. Text cells are kept exactly as written, including empty
        /// ones.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_ID = int.Parse(skillDatas[0]);
            this.m_Name = skillDatas[1];
            this.m_Icon = skillDatas[2];
            mIsInit = true;
		}

        public int GetId()
        {
            return ID;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Parses both strings in one split, so reading Icon also prepares Name.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_Name = ss[1];
            this.m_Icon = ss[2];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_WorldCupCountryProvider : DataInstance<Tab_WorldCupCountry>
    {
    }

}
