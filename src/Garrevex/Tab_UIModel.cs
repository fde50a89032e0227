/*
 * Turns one tab-separated table row into a UI model record: an integer animation id, three
 * offsets, three rotations and a scale, with a provider type bound to it. Load either parses every
 * column at once or, when DataProvider.IsDelayLoad is set, keeps the raw row and reads only the
 * key. For a delayed row, every getter except Id calls Init on first use. Init splits the stored
 * row and fills all the remaining fields together, so the first getter call pays for the whole
 * row. mIsInit is the flag both paths set once the fields hold parsed values.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Garrevex
{
    public class Tab_UIModel : IDataUnit
    {
        /// <summary>
        /// The key column. Its getter never calls Init, so reading Id leaves a delayed row
        /// unparsed.
        /// </summary>
        private int m_Id;
        public int Id {
            set {
                m_Id = value;
            }
            get {
                return m_Id;
            }
        }

        private int m_AnimaId;
        public int AnimaId {
            set {
                m_AnimaId = value;
            }
            get {
                // The first read of any non-key property on a delayed row triggers the full parse.
                // Later reads just return the field.
                if (!mIsInit) {
                    Init();
                }
                return m_AnimaId;
            }
        }

        private float m_XOffSet;
        public float XOffSet {
            set {
                m_XOffSet = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_XOffSet;
            }
        }

        private float m_YOffSet;
        public float YOffSet {
            set {
                m_YOffSet = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_YOffSet;
            }
        }

        private float m_ZOffset;
        public float ZOffset {
            set {
                m_ZOffset = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_ZOffset;
            }
        }

        private float m_XRotation;
        public float XRotation {
            set {
                m_XRotation = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_XRotation;
            }
        }

        private float m_YRotation;
        public float YRotation {
            set {
                m_YRotation = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_YRotation;
            }
        }

        private float m_ZRotation;
        public float ZRotation {
            set {
                m_ZRotation = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_ZRotation;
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
        /// Column order is fixed: 0 is the key, 1 the animation id, 2–4 the offsets, 5–7 the
        /// rotations and 8 the scale. Columns past 8 are ignored, and a row with fewer than nine
        /// columns throws from the array index.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                // The key is the text before the first tab, so "12\t3\t0.5..." gives 12. A row
                // with no tab makes IndexOf return -1, and Substring then throws.
                this.m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] skillDatas = dataRow.Split('\t');
            this.m_Id = int.Parse(skillDatas[0]);
            this.m_AnimaId = int.Parse(skillDatas[1]);
            // Invariant culture keeps "0.5" meaning one half even where the current culture uses a
            // comma as the decimal separator.
            this.m_XOffSet = float.Parse(skillDatas[2], CultureInfo.InvariantCulture);
            this.m_YOffSet = float.Parse(skillDatas[3], CultureInfo.InvariantCulture);
            this.m_ZOffset = float.Parse(skillDatas[4], CultureInfo.InvariantCulture);
            this.m_XRotation = float.Parse(skillDatas[5], CultureInfo.InvariantCulture);
            this.m_YRotation = float.Parse(skillDatas[6], CultureInfo.InvariantCulture);
            this.m_ZRotation = float.Parse(skillDatas[7], CultureInfo.InvariantCulture);
            this.m_Scale = float.Parse(skillDatas[8], CultureInfo.InvariantCulture);
            mIsInit = true;
		}

        /// <summary>
        /// Returns the key without touching mIsInit, so callers can index rows by id without
        /// forcing a delayed parse.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        private bool mIsInit;
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Relies on a delayed Load having stored the row. Column 0 is skipped because the key was
        /// already parsed.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_AnimaId = int.Parse(ss[1]);
            this.m_XOffSet = float.Parse(ss[2], CultureInfo.InvariantCulture);
            this.m_YOffSet = float.Parse(ss[3], CultureInfo.InvariantCulture);
            this.m_ZOffset = float.Parse(ss[4], CultureInfo.InvariantCulture);
            this.m_XRotation = float.Parse(ss[5], CultureInfo.InvariantCulture);
            this.m_YRotation = float.Parse(ss[6], CultureInfo.InvariantCulture);
            this.m_ZRotation = float.Parse(ss[7], CultureInfo.InvariantCulture);
            this.m_Scale = float.Parse(ss[8], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Releases the row string after parsing. mIsInit is already true, so the getters will
            // not call Init again on the empty row.
            dataRow = string.Empty;
        }
    }

	/// <summary>
	/// Adds no members; it only fixes DataInstance's type argument to this row type.
	/// </summary>
	public class Tab_UIModelProvider : DataInstance<Tab_UIModel>
    {
    }

}
