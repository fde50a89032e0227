/*
 * Describes an animation set keyed by AnimID: a count followed by four name/time column pairs,
 * which are appended into two parallel lists. Index i of AnimNameList and AnimTimeList comes from
 * the same pair: columns 2 and 3 give index 0, and columns 8 and 9 give index 3. Load parses
 * everything at once or, in delayed mode, keeps only the row and the key. The first read of
 * AnimCount or either list then runs Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_WeaponAnimation : IDataUnit
    {
        private int m_AnimID;
        public int AnimID {
            set {
                m_AnimID = value;
            }
            get {
                return m_AnimID;
            }
        }

        private int m_AnimCount;
        public int AnimCount {
            set {
                m_AnimCount = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_AnimCount;
            }
        }

        /// <summary>
        /// Created with the instance, so the getter never returns null before parsing. Filling
        /// appends to this list.
        /// </summary>
        private List<string> m_AnimNameList = new List<string>();
        public List<string> AnimNameList {
            set {
                m_AnimNameList = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_AnimNameList;
            }
        }

        private List<int> m_AnimTimeList = new List<int>();
        public List<int> AnimTimeList {
            set {
                m_AnimTimeList = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_AnimTimeList;
            }
        }

        /// <summary>
        /// The four pairs are added whatever value AnimCount holds, so each list gets exactly four
        /// entries per parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_AnimID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_AnimID = int.Parse(skillDatas[0]);
            this.m_AnimCount = int.Parse(skillDatas[1]);
            this.m_AnimNameList.Add(skillDatas[2]);
            this.m_AnimTimeList.Add(int.Parse(skillDatas[3]));
            this.m_AnimNameList.Add(skillDatas[4]);
            this.m_AnimTimeList.Add(int.Parse(skillDatas[5]));
            this.m_AnimNameList.Add(skillDatas[6]);
            this.m_AnimTimeList.Add(int.Parse(skillDatas[7]));
            this.m_AnimNameList.Add(skillDatas[8]);
            this.m_AnimTimeList.Add(int.Parse(skillDatas[9]));
            mIsInit = true;
		}

        public int GetId()
        {
            return AnimID;
        }

        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// Appends to the existing lists rather than replacing them, starting from the empty lists
        /// made by the field initialisers.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_AnimCount = int.Parse(ss[1]);
            this.m_AnimNameList.Add(ss[2]);
            this.m_AnimTimeList.Add(int.Parse(ss[3]));
            this.m_AnimNameList.Add(ss[4]);
            this.m_AnimTimeList.Add(int.Parse(ss[5]));
            this.m_AnimNameList.Add(ss[6]);
            this.m_AnimTimeList.Add(int.Parse(ss[7]));
            this.m_AnimNameList.Add(ss[8]);
            this.m_AnimTimeList.Add(int.Parse(ss[9]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_WeaponAnimationProvider : DataInstance<Tab_WeaponAnimation>
    {
    }

}
