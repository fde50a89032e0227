/*
 * Defines the protobuf-net contract with message id 969 holding a bool IsWin, an int Time, two
 * repeated int lists and a long Exp, in wire fields 1 to 5.
 */
using System.Collections.Generic;
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)969)]
    public class GC_HuanTianShenDianEnd 
    {   
        private bool IsWinHasVal = false;
		public bool _IsWin;
        [ProtoMember(1, IsRequired = true)]
        public bool IsWin
        {
        	get{ return _IsWin; }
        	set{_IsWin = value;IsWinHasVal = true;}
        }
        public bool IsWinSpecified
        {
        	get{ var _x = IsWin;return this.IsWinHasVal; }
        }        
        private bool TimeHasVal = false;
		public int _Time;
        [ProtoMember(2, IsRequired = true)]
        public int Time
        {
        	get{ return _Time; }
        	set{_Time = value;TimeHasVal = true;}
        }
        public bool TimeSpecified
        {
        	get{ var _x = Time;return this.TimeHasVal; }
        }
        /// <summary>
        /// ItemIdList and ItemNumList are separate repeated fields; nothing in this class keeps
        /// them the same length, so pairing them by index relies on the sender filling both
        /// equally.
        /// </summary>
        [ProtoMember(3)]
        public List<int> ItemIdList = new List<int>();
        [ProtoMember(4)]
        public List<int> ItemNumList = new List<int>();
        /// <summary>
        /// Exp is declared after the lists but is field 5; the ProtoMember number, not declaration
        /// order, decides the wire field.
        /// </summary>
        private bool ExpHasVal = false;
		public long _Exp;
        [ProtoMember(5, IsRequired = true)]
        public long Exp
        {
        	get{ return _Exp; }
        	set{_Exp = value;ExpHasVal = true;}
        }
        public bool ExpSpecified
        {
        	get{ var _x = Exp;return this.ExpHasVal; }
        }

        public GC_HuanTianShenDianEnd()
        {
        }        
    }
}
