/*
 * Parses a row of seven integer columns into a pet model record: key, model id, an attack action
 * value, leisureTime, birth and disappear effect ids, and a UI model table id. Load either
 * converts every column immediately or, when DataProvider.IsDelayLoad is set, keeps the raw row
 * and reads only the key. In the delayed case each row costs only one substring parse up front.
 * The first getter call on any non-key property then runs Init, which converts columns 1–6
 * together and discards the stored row.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    public class Tab_WarPetModel : IDataUnit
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

        private int m_ModelId;
        public int ModelId {
            set {
                m_ModelId = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_ModelId;
            }
        }

        private int m_AttrAckAction;
        public int AttrAckAction {
            set {
                m_AttrAckAction = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_AttrAckAction;
            }
        }

        private int m_leisureTime;
        public int leisureTime {
            set {
                m_leisureTime = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_leisureTime;
            }
        }

        private int m_BornEffctID;
        public int BornEffctID {
            set {
                m_BornEffctID = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_BornEffctID;
            }
        }

        private int m_DisappearEffctID;
        public int DisappearEffctID {
            set {
                m_DisappearEffctID = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_DisappearEffctID;
            }
        }

        /// <summary>
        /// Stored as a plain integer id; this class does not resolve it against any other table.
        /// </summary>
        private int m_UIModelTabId;
        public int UIModelTabId {
            set {
                m_UIModelTabId = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_UIModelTabId;
            }
        }

        /// <summary>
        /// Uses int.Parse for every column, so a blank or decimal cell throws FormatException
        /// rather than becoming 0.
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
            this.m_ModelId = int.Parse(skillDatas[1]);
            this.m_AttrAckAction = int.Parse(skillDatas[2]);
            this.m_leisureTime = int.Parse(skillDatas[3]);
            this.m_BornEffctID = int.Parse(skillDatas[4]);
            this.m_DisappearEffctID = int.Parse(skillDatas[5]);
            // Column 6 is the last one read. A row with fewer than seven columns throws
            // IndexOutOfRangeException at the first missing index.
            this.m_UIModelTabId = int.Parse(skillDatas[6]);
            mIsInit = true;
		}

        public int GetId()
        {
            return ID;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Runs only while mIsInit is false. It reparses from the saved row, whose key column Load
        /// has already used.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_ModelId = int.Parse(ss[1]);
            this.m_AttrAckAction = int.Parse(ss[2]);
            this.m_leisureTime = int.Parse(ss[3]);
            this.m_BornEffctID = int.Parse(ss[4]);
            this.m_DisappearEffctID = int.Parse(ss[5]);
            this.m_UIModelTabId = int.Parse(ss[6]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_WarPetModelProvider : DataInstance<Tab_WarPetModel>
    {
    }

}
