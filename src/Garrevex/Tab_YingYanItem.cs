/*
 * Reads an item row with an integer type, width and height, an icon string, three integer keys
 * gathered into KeyList, and a float scale. Columns 5–7 become KeyList indices 0–2 in order. Load
 * fills everything right away or, when DataProvider.IsDelayLoad is set, keeps only the raw row and
 * the Id. Init then fills the rest on the first read of any non-key property.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_YingYanItem : IDataUnit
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

        private int m_Type;
        public int Type {
            set {
                m_Type = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Type;
            }
        }

        private int m_Width;
        public int Width {
            set {
                m_Width = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Width;
            }
        }

        private int m_Height;
        public int Height {
            set {
                m_Height = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Height;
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
        /// Created empty with the instance, so KeyList is never null. Each parse appends three
        /// values.
        /// </summary>
        private List<int> m_KeyList = new List<int>();
        public List<int> KeyList {
            set {
                m_KeyList = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_KeyList;
            }
        }

        private float m_Scale;
        public float Scale {
            set {
                m_Scale = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_Scale;
            }
        }

        /// <summary>
        /// Needs nine columns: key, type, width, height, icon, three keys and scale.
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
            this.m_Type = int.Parse(skillDatas[1]);
            this.m_Width = int.Parse(skillDatas[2]);
            this.m_Height = int.Parse(skillDatas[3]);
            this.m_Icon = skillDatas[4];
            this.m_KeyList.Add(int.Parse(skillDatas[5]));
            this.m_KeyList.Add(int.Parse(skillDatas[6]));
            this.m_KeyList.Add(int.Parse(skillDatas[7]));
            // Only the scale column is a float. It is read with invariant culture, so "0.8" parses
            // the same under any current culture.
            this.m_Scale = float.Parse(skillDatas[8], CultureInfo.InvariantCulture);
            mIsInit = true;
		}

        public int GetId()
        {
            return Id;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Runs once per delayed row. Clearing dataRow afterwards releases the row text, since
        /// mIsInit now stops the getters from calling Init again.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_Type = int.Parse(ss[1]);
            this.m_Width = int.Parse(ss[2]);
            this.m_Height = int.Parse(ss[3]);
            this.m_Icon = ss[4];
            this.m_KeyList.Add(int.Parse(ss[5]));
            this.m_KeyList.Add(int.Parse(ss[6]));
            this.m_KeyList.Add(int.Parse(ss[7]));
            this.m_Scale = float.Parse(ss[8], CultureInfo.InvariantCulture);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_YingYanItemProvider : DataInstance<Tab_YingYanItem>
    {
    }

}
