/*
 * Parses a row describing where an extra model is attached: a mount model name, a bind point name,
 * a position, a rotation and a scale. Columns 1–2 are kept as strings. Columns 3–9 are floats, in
 * x, y, z order for position and then rotation, followed by scale. Load converts them all
 * immediately unless DataProvider.IsDelayLoad is set; then it keeps the raw row and parses only
 * the ID, and the first read of any other property runs Init to fill all nine fields together. The
 * setters write the fields directly and do not touch mIsInit.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Garrevex
{
    public class Tab_WingExtraModelPoint : IDataUnit
    {
        /// <summary>
        /// The key; reading it never forces a delayed parse.
        /// </summary>
        private int m_ID;
        public int ID {
            set {
                m_ID = value;
            }
            get {
                return m_ID;
            }
        }

        private string m_MountModel;
        public string MountModel {
            set {
                m_MountModel = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_MountModel;
            }
        }

        private string m_BindPoint;
        public string BindPoint {
            set {
                m_BindPoint = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_BindPoint;
            }
        }

        /// <summary>
        /// Together with the Y and Z components, this comes from consecutive columns. For example,
        /// "0", "1.5" and "-2" in columns 3–5 give PosX 0, PosY 1.5 and PosZ -2.
        /// </summary>
        private float m_PosX;
        public float PosX {
            set {
                m_PosX = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_PosX;
            }
        }

        private float m_PosY;
        public float PosY {
            set {
                m_PosY = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_PosY;
            }
        }

        private float m_PosZ;
        public float PosZ {
            set {
                m_PosZ = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_PosZ;
            }
        }

        private float m_RotaX;
        public float RotaX {
            set {
                m_RotaX = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_RotaX;
            }
        }

        private float m_RotaY;
        public float RotaY {
            set {
                m_RotaY = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_RotaY;
            }
        }

        private float m_RotaZ;
        public float RotaZ {
            set {
                m_RotaZ = value;
            }
            get {
                if (!mIsInit) {
                    Init();
                }
                return m_RotaZ;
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
        /// float.Parse uses the invariant culture, so a cell like "1.5" reads the same on every
        /// machine.
        /// </summary>
        public void Load(string dataRow)
        {
            // In delayed mode only the text before the first tab is parsed. A row without any tab
            // makes Substring throw on the -1 index.
            if (DataProvider.IsDelayLoad) {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // Reads columns 0 through 9. Extra columns are ignored, and fewer than ten throw
            // IndexOutOfRangeException.
            string[] skillDatas = dataRow.Split('\t');
            this.m_ID = int.Parse(skillDatas[0]);
            this.m_MountModel = skillDatas[1];
            this.m_BindPoint = skillDatas[2];
            this.m_PosX = float.Parse(skillDatas[3], CultureInfo.InvariantCulture);
            this.m_PosY = float.Parse(skillDatas[4], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(skillDatas[5], CultureInfo.InvariantCulture);
            this.m_RotaX = float.Parse(skillDatas[6], CultureInfo.InvariantCulture);
            this.m_RotaY = float.Parse(skillDatas[7], CultureInfo.InvariantCulture);
            this.m_RotaZ = float.Parse(skillDatas[8], CultureInfo.InvariantCulture);
            this.m_Scale = float.Parse(skillDatas[9], CultureInfo.InvariantCulture);
            mIsInit = true;
		}

        /// <summary>
        /// Uses the ID property, which returns the key without running Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        private bool mIsInit;
        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Mirrors the immediate branch of Load for columns 1–9, then empties the saved row so the
        /// string is not kept alive.
        /// </summary>
        private void Init()
        {
            string[] ss = dataRow.Split('\t');
            this.m_MountModel = ss[1];
            this.m_BindPoint = ss[2];
            this.m_PosX = float.Parse(ss[3], CultureInfo.InvariantCulture);
            this.m_PosY = float.Parse(ss[4], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(ss[5], CultureInfo.InvariantCulture);
            this.m_RotaX = float.Parse(ss[6], CultureInfo.InvariantCulture);
            this.m_RotaY = float.Parse(ss[7], CultureInfo.InvariantCulture);
            this.m_RotaZ = float.Parse(ss[8], CultureInfo.InvariantCulture);
            this.m_Scale = float.Parse(ss[9], CultureInfo.InvariantCulture);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	/// <summary>
	/// Binds DataInstance to this row type and adds nothing else.
	/// </summary>
	public class Tab_WingExtraModelPointProvider : DataInstance<Tab_WingExtraModelPoint>
    {
    }

}
