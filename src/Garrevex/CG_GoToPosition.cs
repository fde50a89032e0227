/*
 * Defines the protobuf-net contract with message id 984 carrying an int BossId and two float
 * coordinates, PosX and PosZ, as fields 1 to 3.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)984)]
    public class CG_GoToPosition 
    {   
        private bool BossIdHasVal = false;
		public int _BossId;
        [ProtoMember(1, IsRequired = true)]
        public int BossId
        {
        	get{ return _BossId; }
        	set{_BossId = value;BossIdHasVal = true;}
        }
        public bool BossIdSpecified
        {
        	get{ var _x = BossId;return this.BossIdHasVal; }
        }        
        /// <summary>
        /// Only X and Z are carried; there is no third coordinate in this message.
        /// </summary>
        private bool PosXHasVal = false;
		public float _PosX;
        [ProtoMember(2, IsRequired = true)]
        public float PosX
        {
        	get{ return _PosX; }
        	set{_PosX = value;PosXHasVal = true;}
        }
        public bool PosXSpecified
        {
        	get{ var _x = PosX;return this.PosXHasVal; }
        }        
        private bool PosZHasVal = false;
		public float _PosZ;
        [ProtoMember(3, IsRequired = true)]
        public float PosZ
        {
        	get{ return _PosZ; }
        	set{_PosZ = value;PosZHasVal = true;}
        }
        /// <summary>
        /// A coordinate of 0.0 assigned through the property still counts as specified; an
        /// untouched one reads 0 with the flag false.
        /// </summary>
        public bool PosZSpecified
        {
        	get{ var _x = PosZ;return this.PosZHasVal; }
        }
        public CG_GoToPosition()
        {
        }        
    }
}
