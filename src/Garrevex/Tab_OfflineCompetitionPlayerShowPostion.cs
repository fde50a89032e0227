/*
 * Holds one row of placement data: a position, rotations about X, Y and Z, a scale and an
 * animation id, in nine tab-separated columns. Load parses every column. When
 * DataProvider.IsDelayLoad is set, Load instead stores the row and parses only the Id, and Init
 * parses the rest on the first read of any other property. After Init, the stored row is cleared
 * and mIsInit keeps Init from running again.
 */
using System;
using System.Globalization;
using Garrevex;

namespace Garrevex
{
    public class Tab_OfflineCompetitionPlayerShowPostion : IDataUnit
    {
        /// <summary>
        /// Read straight from the field, because both Load paths set m_Id before returning.
        /// </summary>
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        /// <summary>
        /// Like every getter below, parses the stored row first when mIsInit is still false.
        /// </summary>
        public float PosX
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PosX;
            }
            set{ m_PosX = value;}
        }
        public float PosY
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PosY;
            }
            set{ m_PosY = value;}
        }
        public float PosZ
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PosZ;
            }
            set{ m_PosZ = value;}
        }
        public float XRotation
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_XRotation;
            }
            set{ m_XRotation = value;}
        }
        public float YRotation
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_YRotation;
            }
            set{ m_YRotation = value;}
        }
        public float ZRotation
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ZRotation;
            }
            set{ m_ZRotation = value;}
        }
        public float Scale
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Scale;
            }
            set{ m_Scale = value;}
        }
        public int AnimationID
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_AnimationID;
            }
            set{ m_AnimationID = value;}
        }
        
        /// <summary>
        /// A full parse needs at least nine columns. A shorter row throws IndexOutOfRangeException
        /// at the first missing index, in Load or later in Init.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the leading cell is parsed here, so a row starting "4\t" yields m_Id 4 and
                // defers the floats.
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_Id = Int32.Parse(item[0]);
            // Float columns throw on an empty cell.
            this.m_PosX = float.Parse(item[1], CultureInfo.InvariantCulture);
            // Columns 1 to 3 map to X, Y and Z in that order.
            this.m_PosY = float.Parse(item[2], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(item[3], CultureInfo.InvariantCulture);
            // Rotation columns 4 to 6 are stored as read, with no range check or unit conversion.
            this.m_XRotation = float.Parse(item[4], CultureInfo.InvariantCulture);
            this.m_YRotation = float.Parse(item[5], CultureInfo.InvariantCulture);
            this.m_ZRotation = float.Parse(item[6], CultureInfo.InvariantCulture);
            // Scale is stored as read, so a cell of "1" parses to 1.0.
            this.m_Scale = float.Parse(item[7], CultureInfo.InvariantCulture);
            // AnimationID is the last column read, and any column past index 8 is ignored.
            this.m_AnimationID = Int32.Parse(item[8]);
            mIsInit = true;
        }

        /// <summary>
        /// Raw row text, held only between a delayed Load and Init.
        /// </summary>
        private string dataRow = string.Empty;
        
        private int m_Id;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private float m_XRotation;
        private float m_YRotation;
        private float m_ZRotation;
        private float m_Scale;
        private int m_AnimationID;
        
        /// <summary>
        /// False until a full parse has run. Every getter except Id checks it before returning its
        /// field.
        /// </summary>
        private bool mIsInit = false;
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Parses columns 1 to 8 with the same mapping as the full parse in Load; column 0 is
        /// already in m_Id.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_PosX = float.Parse(item[1], CultureInfo.InvariantCulture);
            this.m_PosY = float.Parse(item[2], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(item[3], CultureInfo.InvariantCulture);
            this.m_XRotation = float.Parse(item[4], CultureInfo.InvariantCulture);
            this.m_YRotation = float.Parse(item[5], CultureInfo.InvariantCulture);
            this.m_ZRotation = float.Parse(item[6], CultureInfo.InvariantCulture);
            this.m_Scale = float.Parse(item[7], CultureInfo.InvariantCulture);
            this.m_AnimationID = Int32.Parse(item[8]);
            // The flag stops further Init calls, since splitting the cleared dataRow would give
            // one cell and item[1] would throw.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
