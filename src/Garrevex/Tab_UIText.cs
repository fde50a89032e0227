/*
 * Holds one text entry keyed by an integer id, with three string columns named Chinese, OldText
 * and Thai taken from a tab-separated row. Load fills them at once, or in delayed mode stores the
 * row and parses only the id. The first read of any of the three strings then runs Init, which
 * fills all three together from the stored row.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    public class Tab_UIText : IDataUnit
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

        private string m_Chinese;
        public string Chinese {
            set {
                m_Chinese = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Chinese;
            }
        }

        private string m_OldText;
        public string OldText {
            set {
                m_OldText = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_OldText;
            }
        }

        private string m_Thai;
        public string Thai {
            set {
                m_Thai = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Thai;
            }
        }

        /// <summary>
        /// Needs at least four columns. Each text cell is stored verbatim, so an empty cell yields
        /// an empty string, and a text containing a tab would shift the later columns.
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
            this.m_Chinese = skillDatas[1];
            this.m_OldText = skillDatas[2];
            this.m_Thai = skillDatas[3];
            mIsInit = true;
		}

        public int GetId()
        {
            return Id;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Splits the saved row once and assigns all three strings, so reading Thai also makes
        /// Chinese and OldText ready.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_Chinese = ss[1];
            this.m_OldText = ss[2];
            this.m_Thai = ss[3];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_UITextProvider : DataInstance<Tab_UIText>
    {
    }

}
