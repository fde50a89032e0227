/*
 * Reads a weapon model row into three resource paths, three bind points, a sound id and a scale.
 * Columns 1–3 go into ResPathList and columns 4–6 into BindPointList, in order, so index i of each
 * list comes from columns 1+i and 4+i. Load fills everything immediately unless
 * DataProvider.IsDelayLoad is set. In that case only the key is parsed, and the first read of any
 * other property runs Init to fill the rest.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_WeaponModel : IDataUnit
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

        /// <summary>
        /// Starts empty, and each parse appends three entries. Empty cells are kept as empty
        /// strings, so the positions stay aligned with the bind points.
        /// </summary>
        private List<string> m_ResPathList = new List<string>();
        public List<string> ResPathList {
            set {
                m_ResPathList = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_ResPathList;
            }
        }

        private List<string> m_BindPointList = new List<string>();
        public List<string> BindPointList {
            set {
                m_BindPointList = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_BindPointList;
            }
        }

        private int m_SoundId;
        public int SoundId {
            set {
                m_SoundId = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_SoundId;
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
        /// Needs nine columns: key, three paths, three bind points, sound id and scale.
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
            this.m_ResPathList.Add(skillDatas[1]);
            this.m_ResPathList.Add(skillDatas[2]);
            this.m_ResPathList.Add(skillDatas[3]);
            this.m_BindPointList.Add(skillDatas[4]);
            this.m_BindPointList.Add(skillDatas[5]);
            this.m_BindPointList.Add(skillDatas[6]);
            this.m_SoundId = int.Parse(skillDatas[7]);
            // Invariant culture means "1.25" parses the same under any current culture.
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
        /// Builds both lists by appending in column order, then drops the stored row.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_ResPathList.Add(ss[1]);
            this.m_ResPathList.Add(ss[2]);
            this.m_ResPathList.Add(ss[3]);
            this.m_BindPointList.Add(ss[4]);
            this.m_BindPointList.Add(ss[5]);
            this.m_BindPointList.Add(ss[6]);
            this.m_SoundId = int.Parse(ss[7]);
            this.m_Scale = float.Parse(ss[8], CultureInfo.InvariantCulture);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_WeaponModelProvider : DataInstance<Tab_WeaponModel>
    {
    }

}
