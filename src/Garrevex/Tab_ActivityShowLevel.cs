/*
 * Holds one six-column level row of ints: the ID, a level, a required amount and three stat
 * values. Under DataProvider.IsDelayLoad, Load parses only the leading ID and keeps the row. The
 * first read of any other property then calls Init to parse columns 1 to 5 and drop the text;
 * otherwise Load parses all six at once.
 */
namespace Garrevex
{
    /// <summary>
    /// 宴会-展示模板等级
    /// </summary>
    public class Tab_ActivityShowLevel : IDataUnit
    {
        #region inner field

        //模板等级ID
        private int m_Id;
        //等级
        private int m_Level;
        //所需经验
        private int m_Exp;
        //增加血量
        private int m_HpMax;
        //增加攻击力
        private int m_PMAttack;
        //增加防御力
        private int m_PMDefence;

        /// <summary>
        /// True once columns 1 to 5 hold parsed values; until then each getter other than Id calls
        /// Init.
        /// </summary>
        private bool mIsInit;

        #endregion

        #region property
        //模板等级ID
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        //等级
        public int Level
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // A setter does not mark the record initialised, so under delayed loading a value
                // set before the first read is overwritten by Init.
                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }

        //所需经验
        public int Exp
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_Exp;
            }
            set
            {
                m_Exp = value;
            }
        }

        //增加血量
        public int HpMax
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_HpMax;
            }
            set
            {
                m_HpMax = value;
            }
        }

        //增加攻击力
        public int PMAttack
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PMAttack;
            }
            set
            {
                m_PMAttack = value;
            }
        }

        //增加防御力
        public int PMDefence
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_PMDefence;
            }
            set
            {
                m_PMDefence = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// Needs at least six tab-separated cells. Extra cells are ignored, while a missing or
        /// non-numeric one throws from the index or int.Parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab, so "3\t1\t..." gives 3. Without a tab,
                // Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_Id = int.Parse(items[0]);
            m_Level = int.Parse(items[1]);
            m_Exp = int.Parse(items[2]);
            m_HpMax = int.Parse(items[3]);
            m_PMAttack = int.Parse(items[4]);
            m_PMDefence = int.Parse(items[5]);

            // Marks the eager parse complete so the empty dataRow is never split by Init.
            mIsInit = true;

        }

        public int GetId()
        {
            // Reads Id, whose getter skips Init.
            return Id;
        }
        #endregion

        private string dataRow = string.Empty;

        /// <summary>
        /// Parses the same columns 1 to 5 as the eager branch, then clears the stored row.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_Level = int.Parse(items[1]);
        m_Exp = int.Parse(items[2]);
        m_HpMax = int.Parse(items[3]);
        m_PMAttack = int.Parse(items[4]);
        m_PMDefence = int.Parse(items[5]);

            mIsInit = true;
            dataRow = string.Empty;
            }
    }
}
