/*
 * Represents one row of the character animation table: 23 tab-separated integer columns, an ID
 * followed by animation IDs, some stored singly and some grouped into fixed-length lists. Every
 * getter except Id calls Init while mIsInit is false. So in delayed mode the row text waits in
 * dataRow until the first such read, and then the 22 remaining columns are parsed together. Load's
 * eager branch and Init map the same columns to the same fields, so a table column change must be
 * made in both.
 */
using System.Collections.Generic;
using System;
namespace Garrevex
{
    public class Tab_CharAnim : IDataUnit
    {
        /// <summary>
        /// 服务器用ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 打坐
        /// </summary>
        public int Idle { get { if(!mIsInit){ Init();} return m_Idle; } set => m_Idle = value;}
        private int m_Idle;

        /// <summary>
        /// 走路
        /// </summary>
        public int Run { get { if(!mIsInit){ Init();} return m_Run; } set => m_Run = value;}
        private int m_Run;

        /// <summary>
        /// 战斗待机
        /// </summary>
        public int CombatIdle { get { if(!mIsInit){ Init();} return m_CombatIdle; } set => m_CombatIdle = value;}
        private int m_CombatIdle;

        /// <summary>
        /// 战斗跑动
        /// </summary>
        public int CombatRun { get { if(!mIsInit){ Init();} return m_CombatRun; } set => m_CombatRun = value;}
        private int m_CombatRun;

        /// <summary>
        /// 休闲
        /// </summary>
        public int Xiuxian { get { if(!mIsInit){ Init();} return m_Xiuxian; } set => m_Xiuxian = value;}
        private int m_Xiuxian;

        /// <summary>
        /// 飞行待机
        /// </summary>
        public int FlyIdle { get { if(!mIsInit){ Init();} return m_FlyIdle; } set => m_FlyIdle = value;}
        private int m_FlyIdle;

        /// <summary>
        /// 降落（3段，起跳 下落 落到地上）
        /// </summary>
        public List<int> FlyLandList { get { if(!mIsInit){ Init();} return m_FlyLandList; } set => m_FlyLandList = value;}
        private List<int> m_FlyLandList = new List<int>();

        /// <summary>
        /// 起飞（3段，起跳 上升 升到天上）
        /// </summary>
        public List<int> FlyTakeOffList { get { if(!mIsInit){ Init();} return m_FlyTakeOffList; } set => m_FlyTakeOffList = value;}
        private List<int> m_FlyTakeOffList = new List<int>();

        /// <summary>
        /// 飞行上升
        /// </summary>
        public int FlyUp { get { if(!mIsInit){ Init();} return m_FlyUp; } set => m_FlyUp = value;}
        private int m_FlyUp;

        /// <summary>
        /// 飞行下落
        /// </summary>
        public int FlyDown { get { if(!mIsInit){ Init();} return m_FlyDown; } set => m_FlyDown = value;}
        private int m_FlyDown;

        /// <summary>
        /// 预备加速
        /// </summary>
        public int PreFlySpeedUp { get { if(!mIsInit){ Init();} return m_PreFlySpeedUp; } set => m_PreFlySpeedUp = value;}
        private int m_PreFlySpeedUp;

        /// <summary>
        /// 飞行加速
        /// </summary>
        public int FlySpeedUp { get { if(!mIsInit){ Init();} return m_FlySpeedUp; } set => m_FlySpeedUp = value;}
        private int m_FlySpeedUp;

        /// <summary>
        /// 飞行移动（3段，飞行开始，飞行中，飞行结束）
        /// </summary>
        public List<int> FlyMoveList { get { if(!mIsInit){ Init();} return m_FlyMoveList; } set => m_FlyMoveList = value;}
        private List<int> m_FlyMoveList = new List<int>();

        /// <summary>
        /// 飞行修炼
        /// </summary>
        public List<int> FlyXiuXianList { get { if(!mIsInit){ Init();} return m_FlyXiuXianList; } set => m_FlyXiuXianList = value;}
        private List<int> m_FlyXiuXianList = new List<int>();

        /// <summary>
        /// 采集
        /// </summary>
        public int CaiJi { get { if(!mIsInit){ Init();} return m_CaiJi; } set => m_CaiJi = value;}
        private int m_CaiJi;

        /// <summary>
        /// Example in delayed mode: "305\t11\t12\t..." stores the row, sets Id to 305 and leaves
        /// m_Idle at 0. It stays 0 until a getter such as Idle calls Init, which then reads 11 from
        /// column 1.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_Id = int.Parse(dataArray[0]);
                m_Idle = int.Parse(dataArray[1]);
                m_Run = int.Parse(dataArray[2]);
                m_CombatIdle = int.Parse(dataArray[3]);
                m_CombatRun = int.Parse(dataArray[4]);
                m_Xiuxian = int.Parse(dataArray[5]);
                m_FlyIdle = int.Parse(dataArray[6]);
                // List columns are appended, so each list starts empty from its field initializer
                // and ends with a fixed count: 3, 3, 3 and 2 for the four lists.
                m_FlyLandList.Add(int.Parse(dataArray[7]));
                m_FlyLandList.Add(int.Parse(dataArray[8]));
                m_FlyLandList.Add(int.Parse(dataArray[9]));
                m_FlyTakeOffList.Add(int.Parse(dataArray[10]));
                m_FlyTakeOffList.Add(int.Parse(dataArray[11]));
                m_FlyTakeOffList.Add(int.Parse(dataArray[12]));
                m_FlyUp = int.Parse(dataArray[13]);
                m_FlyDown = int.Parse(dataArray[14]);
                m_PreFlySpeedUp = int.Parse(dataArray[15]);
                m_FlySpeedUp = int.Parse(dataArray[16]);
                m_FlyMoveList.Add(int.Parse(dataArray[17]));
                m_FlyMoveList.Add(int.Parse(dataArray[18]));
                m_FlyMoveList.Add(int.Parse(dataArray[19]));
                m_FlyXiuXianList.Add(int.Parse(dataArray[20]));
                m_FlyXiuXianList.Add(int.Parse(dataArray[21]));
                // Column 22 is the last one read. A row with extra trailing columns is accepted
                // and the extras are ignored, while a shorter row throws IndexOutOfRangeException.
                m_CaiJi = int.Parse(dataArray[22]);
                mIsInit = true;
            }
        }

        /// <summary>
        /// Uses Id, whose getter skips Init, so fetching the key of a delayed row leaves the rest
        /// unparsed.
        /// </summary>
        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        /// <summary>
        /// Also set by the eager branch of Load. The property setters never change it, so in
        /// delayed mode a value assigned before the first read is overwritten when Init runs.
        /// </summary>
        bool mIsInit;
        /// <summary>
        /// Parses columns 1 to 22 from the stored row and then clears dataRow. Column 0 is left
        /// alone because Load already stored it in m_Id.
        /// </summary>
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_Idle = int.Parse(dataArray[1]);
           m_Run = int.Parse(dataArray[2]);
           m_CombatIdle = int.Parse(dataArray[3]);
           m_CombatRun = int.Parse(dataArray[4]);
           m_Xiuxian = int.Parse(dataArray[5]);
           m_FlyIdle = int.Parse(dataArray[6]);
           m_FlyLandList.Add(int.Parse(dataArray[7]));
           m_FlyLandList.Add(int.Parse(dataArray[8]));
           m_FlyLandList.Add(int.Parse(dataArray[9]));
           m_FlyTakeOffList.Add(int.Parse(dataArray[10]));
           m_FlyTakeOffList.Add(int.Parse(dataArray[11]));
           m_FlyTakeOffList.Add(int.Parse(dataArray[12]));
           m_FlyUp = int.Parse(dataArray[13]);
           m_FlyDown = int.Parse(dataArray[14]);
           m_PreFlySpeedUp = int.Parse(dataArray[15]);
           m_FlySpeedUp = int.Parse(dataArray[16]);
           m_FlyMoveList.Add(int.Parse(dataArray[17]));
           m_FlyMoveList.Add(int.Parse(dataArray[18]));
           m_FlyMoveList.Add(int.Parse(dataArray[19]));
           m_FlyXiuXianList.Add(int.Parse(dataArray[20]));
           m_FlyXiuXianList.Add(int.Parse(dataArray[21]));
           m_CaiJi = int.Parse(dataArray[22]);
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
