/*
 * Holds one tab-separated row of 67 columns: an integer key, 16 integer ids, 16 float triples and
 * two trailing integers. The ids and the triples are spread over six lists. Load parses everything
 * at once unless DataProvider.IsDelayLoad is set. In that case only the key is read and the row
 * text is kept. The first getter of any list then calls Init, which fills all six lists together,
 * sets mIsInit and clears the text. Load and Init carry the same column mapping, and each triple
 * is split so that its X, Z and rotation values land at the same index of three parallel lists.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ShenWangZhanJiaCopyScene : IDataUnit
    {
        /// <summary>
        /// Key from column 0, parsed in both modes. Its getter and GetId never call Init.
        /// </summary>
        private int m_Id;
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
        
        /// <summary>
        /// Filled from columns 1 through 16, so each parse appends 16 ids.
        /// </summary>
        private List<int> m_MonsterIDList = new List<int>();
        public List<int> MonsterIDList
        {
            get
            {
				// Any one list getter fills all six lists, so reading one list also prepares the
				// others.
				if (!mIsInit)
				{
					Init();
				}
                // Returns the live list, so a caller that changes it changes the cached data for
                // every other reader.
                return m_MonsterIDList;
            }
            // A list assigned before the first get in delay mode receives Init's entries appended
            // to it, because Init calls Add on whatever list the field holds.
            set
            {
                m_MonsterIDList = value;
            }
        }
        
        /// <summary>
        /// Takes the first value of each triple: columns 17 + 3k for k from 0 to 15, that is 17,
        /// 20, and so on up to 62.
        /// </summary>
        private List<float> m_MonsterPosXList = new List<float>();
        public List<float> MonsterPosXList
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_MonsterPosXList;
            }
            set
            {
                m_MonsterPosXList = value;
            }
        }
        
        /// <summary>
        /// Takes the middle value of each triple: columns 18 + 3k, that is 18 up to 63.
        /// </summary>
        private List<float> m_MonsterPosZList = new List<float>();
        public List<float> MonsterPosZList
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_MonsterPosZList;
            }
            set
            {
                m_MonsterPosZList = value;
            }
        }
        
        /// <summary>
        /// Takes the last value of each triple: columns 19 + 3k, that is 19 up to 64. Element k of
        /// the three float lists therefore comes from the same triple.
        /// </summary>
        private List<float> m_MonsterRotationList = new List<float>();
        public List<float> MonsterRotationList
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_MonsterRotationList;
            }
            set
            {
                m_MonsterRotationList = value;
            }
        }
        
        /// <summary>
        /// A list that a full parse fills with a single entry, from column 65.
        /// </summary>
        private List<int> m_ImapactList = new List<int>();
        public List<int> ImapactList
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ImapactList;
            }
            set
            {
                m_ImapactList = value;
            }
        }
        
        /// <summary>
        /// A single entry from column 66, the last column read. A row therefore needs at least 67
        /// columns.
        /// </summary>
        private List<int> m_BuffMonsterIdList = new List<int>();
        public List<int> BuffMonsterIdList
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_BuffMonsterIdList;
            }
            set
            {
                m_BuffMonsterIdList = value;
            }
        }
        
        /// <summary>
        /// Stays false until an eager Load finishes or Init completes; all six list getters check
        /// it.
        /// </summary>
        private bool mIsInit = false;
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;

                // In delay mode the key is the text before the first tab. A row with no tab makes
                // Substring(0, -1) throw ArgumentOutOfRangeException.
                int tab = dataRow.IndexOf('\t');
				m_Id = int.Parse(dataRow.Substring(0, tab));

                return;
			}
            // The eager path needs at least 67 columns. With fewer, an index throws
            // IndexOutOfRangeException, and a bad number throws FormatException.
            string[] cols = dataRow.Split('\t');
            
            m_Id = int.Parse(cols[0]);
            
            // All lists start empty and Add appends, so a second Load on the same instance doubles
            // every list instead of replacing it.
            m_MonsterIDList.Add(int.Parse(cols[1]));
            m_MonsterIDList.Add(int.Parse(cols[2]));
            m_MonsterIDList.Add(int.Parse(cols[3]));
            m_MonsterIDList.Add(int.Parse(cols[4]));
            m_MonsterIDList.Add(int.Parse(cols[5]));
            m_MonsterIDList.Add(int.Parse(cols[6]));
            m_MonsterIDList.Add(int.Parse(cols[7]));
            m_MonsterIDList.Add(int.Parse(cols[8]));
            m_MonsterIDList.Add(int.Parse(cols[9]));
            m_MonsterIDList.Add(int.Parse(cols[10]));
            m_MonsterIDList.Add(int.Parse(cols[11]));
            m_MonsterIDList.Add(int.Parse(cols[12]));
            m_MonsterIDList.Add(int.Parse(cols[13]));
            m_MonsterIDList.Add(int.Parse(cols[14]));
            m_MonsterIDList.Add(int.Parse(cols[15]));
            m_MonsterIDList.Add(int.Parse(cols[16]));
            // From here the columns come in triples of X, Z and rotation, parsed with the
            // invariant culture. For k = 2, the triple is columns 23, 24 and 25.
            m_MonsterPosXList.Add(float.Parse(cols[17], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[18], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[19], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[20], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[21], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[22], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[23], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[24], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[25], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[26], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[27], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[28], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[29], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[30], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[31], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[32], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[33], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[34], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[35], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[36], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[37], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[38], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[39], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[40], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[41], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[42], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[43], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[44], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[45], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[46], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[47], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[48], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[49], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[50], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[51], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[52], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[53], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[54], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[55], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[56], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[57], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[58], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[59], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[60], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[61], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[62], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[63], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[64], CultureInfo.InvariantCulture));
            // After the 48 triple columns (17 to 64), single values follow.
            m_ImapactList.Add(int.Parse(cols[65]));
            m_BuffMonsterIdList.Add(int.Parse(cols[66]));

            // Marks the row fully parsed, so no getter calls Init for this instance.
            mIsInit = true;
        }

        /// <summary>
        /// Reads Id, which does not trigger Init, so fetching the key keeps a delayed row unparsed.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }
        
        /// <summary>
        /// Holds the raw row only from a delayed Load until Init runs. The eager path leaves it
        /// untouched.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Repeats the eager mapping without column 0. A change to the layout must be made both
        /// here and in Load.
        /// </summary>
        private void Init()
        {
            // If any parse throws partway, mIsInit stays false and the entries already added
            // remain. The next getter then appends again from column 1.
            string[] cols = dataRow.Split('\t');
            m_MonsterIDList.Add(int.Parse(cols[1]));
            m_MonsterIDList.Add(int.Parse(cols[2]));
            m_MonsterIDList.Add(int.Parse(cols[3]));
            m_MonsterIDList.Add(int.Parse(cols[4]));
            m_MonsterIDList.Add(int.Parse(cols[5]));
            m_MonsterIDList.Add(int.Parse(cols[6]));
            m_MonsterIDList.Add(int.Parse(cols[7]));
            m_MonsterIDList.Add(int.Parse(cols[8]));
            m_MonsterIDList.Add(int.Parse(cols[9]));
            m_MonsterIDList.Add(int.Parse(cols[10]));
            m_MonsterIDList.Add(int.Parse(cols[11]));
            m_MonsterIDList.Add(int.Parse(cols[12]));
            m_MonsterIDList.Add(int.Parse(cols[13]));
            m_MonsterIDList.Add(int.Parse(cols[14]));
            m_MonsterIDList.Add(int.Parse(cols[15]));
            m_MonsterIDList.Add(int.Parse(cols[16]));
            // The same triple pattern as in Load: columns 17 + 3k, 18 + 3k and 19 + 3k feed X, Z
            // and rotation for k from 0 to 15.
            m_MonsterPosXList.Add(float.Parse(cols[17], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[18], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[19], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[20], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[21], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[22], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[23], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[24], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[25], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[26], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[27], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[28], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[29], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[30], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[31], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[32], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[33], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[34], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[35], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[36], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[37], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[38], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[39], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[40], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[41], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[42], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[43], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[44], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[45], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[46], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[47], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[48], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[49], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[50], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[51], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[52], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[53], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[54], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[55], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[56], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[57], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[58], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[59], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[60], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[61], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(cols[62], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(cols[63], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(cols[64], CultureInfo.InvariantCulture));
            // Columns 65 and 66 close the row, one entry each.
            m_ImapactList.Add(int.Parse(cols[65]));
            m_BuffMonsterIdList.Add(int.Parse(cols[66]));

            // Set only after every list is filled, so a failed parse is never marked complete.
            mIsInit = true;
            // Releases the row text once all six lists hold their values.
            dataRow = string.Empty;
        }
    }
}
