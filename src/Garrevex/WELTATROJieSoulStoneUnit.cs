/*
 * Holds an int Id and an int Level under tags 1 and 2. Each is tracked by a private flag that its
 * property setter raises and its Specified getter reports.
 */
using ProtoBuf;

namespace Garrevex
{
    // 魂石信息(2006)
    [Message(2006)]
    [ProtoContract]
    public class WELTATROJieSoulStoneUnit
    {
        private bool IdHasVal = false;
        /// <summary>
        /// A direct write here bypasses IdHasVal, so IdSpecified still reads false.
        /// </summary>
        public int _Id = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get{ return _Id;}
            set { _Id = value;IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { int _v = Id; return IdHasVal; }

        }
        private bool LevelHasVal = false;
        public int _Level = default(int);
        [ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get{ return _Level;}
            set { _Level = value;LevelHasVal = true; }
        }
        public bool LevelSpecified
        {
            get { int _v = Level; return LevelHasVal; }

        }
    }
}
