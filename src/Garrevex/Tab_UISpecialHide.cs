/*
 * Parses one tab-separated row into a hide/show timing record: an integer hide time, a float show
 * start time and an integer show time, keyed by column 0. Load either parses all four columns
 * immediately or, in delayed mode, keeps the row and reads only the key. Init then fills the rest
 * on the first read of a non-key property.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Garrevex
{
    public class Tab_UISpecialHide : IDataUnit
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

        private int m_HideTime;
        public int HideTime {
            set {
                m_HideTime = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_HideTime;
            }
        }

        private float m_ShowStartTime;
        public float ShowStartTime {
            set {
                m_ShowStartTime = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_ShowStartTime;
            }
        }

        private int m_ShowTime;
        public int ShowTime {
            set {
                m_ShowTime = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_ShowTime;
            }
        }

        /// <summary>
        /// Expects at least four columns: key, hide time, show start time and show time.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_Id = int.Parse(skillDatas[0]);
            this.m_HideTime = int.Parse(skillDatas[1]);
            // Only column 2 is a float and uses invariant culture. Columns 1 and 3 are integers,
            // so a value like "1.5" there makes int.Parse throw.
            this.m_ShowStartTime = float.Parse(skillDatas[2], CultureInfo.InvariantCulture);
            this.m_ShowTime = int.Parse(skillDatas[3]);
            mIsInit = true;
		}

        public int GetId()
        {
            return Id;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Fills columns 1–3 from the stored row, then clears it.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_HideTime = int.Parse(ss[1]);
            this.m_ShowStartTime = float.Parse(ss[2], CultureInfo.InvariantCulture);
            this.m_ShowTime = int.Parse(ss[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_UISpecialHideProvider : DataInstance<Tab_UISpecialHide>
    {
    }

}
