/*
 * Parses one tab-separated row of six columns into an ID, a sprite name and four integers. With
 * DataProvider.IsDelayLoad false, Load parses all six columns immediately and marks the row
 * initialised. With it true, Load parses only column 0 and keeps the row. The first read of
 * SpriteName, ItemId, AvatarPoint, Class or Sort then calls Init, which parses columns 1 to 5,
 * sets mIsInit and clears the stored row.
 */
namespace Garrevex
{
    public class Tab_EmotionClass : IDataUnit
    {
        private int m_ID;
        private string m_SpriteName;
        private int m_ItemId;
        private int m_AvatarPoint;
        private int m_Class;
        private int m_Sort;
        /// <summary>
        /// False while columns 1 to 5 still wait in dataRow; every lazy getter checks it before
        /// returning its field.
        /// </summary>
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string SpriteName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SpriteName;
            }
            set { m_SpriteName = value; }
        }

        public int ItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set { m_ItemId = value; }
        }

        public int AvatarPoint
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AvatarPoint;
            }
            set { m_AvatarPoint = value; }
        }

        public int Class
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Class;
            }
            set { m_Class = value; }
        }

        public int Sort
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Sort;
            }
            set { m_Sort = value; }
        }

        public void Load(string dataRow)
        {
            if (!DataProvider.IsDelayLoad)
            {
                var strArrays = dataRow.Split('\t');
                m_ID = int.Parse(strArrays[0]);
                // SpriteName is column 1 and the integer columns follow from 2 to 5; Init reads
                // the same indexes, so a column change has to be made in both places.
                SpriteName = strArrays[1];
                ItemId = int.Parse(strArrays[2]);
                AvatarPoint = int.Parse(strArrays[3]);
                Class = int.Parse(strArrays[4]);
                Sort = int.Parse(strArrays[5]);
                mIsInit = true;
                return;
            }

            this.dataRow = dataRow;
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        }

        /// <summary>
        /// Returns ID directly, so it never triggers Init, even in delayed mode.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            var strArrays = dataRow.Split('\t');
            SpriteName = strArrays[1];
            ItemId = int.Parse(strArrays[2]);
            AvatarPoint = int.Parse(strArrays[3]);
            Class = int.Parse(strArrays[4]);
            Sort = int.Parse(strArrays[5]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
