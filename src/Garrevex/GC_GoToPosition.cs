/*
 * Defines the protobuf-net contract with message id 985 carrying an int SceneId, an int
 * SceneInstId and float PosX and PosZ as fields 1 to 4, each with an assignment flag.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)985)]
    public class GC_GoToPosition 
    {   
        /// <summary>
        /// Set only by the SceneId setter; building the message by writing the public underscore
        /// fields leaves every Specified property false.
        /// </summary>
        private bool SceneIdHasVal = false;
		public int _SceneId;
        [ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
        	get{ return _SceneId; }
        	set{_SceneId = value;SceneIdHasVal = true;}
        }
        public bool SceneIdSpecified
        {
        	get{ var _x = SceneId;return this.SceneIdHasVal; }
        }        
        private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
        [ProtoMember(2, IsRequired = true)]
        public int SceneInstId
        {
        	get{ return _SceneInstId; }
        	set{_SceneInstId = value;SceneInstIdHasVal = true;}
        }
        public bool SceneInstIdSpecified
        {
        	get{ var _x = SceneInstId;return this.SceneInstIdHasVal; }
        }        
        /// <summary>
        /// As in CG_GoToPosition and GC_GuildZhaoJi_Ret, only X and Z are sent, as 32-bit floats.
        /// </summary>
        private bool PosXHasVal = false;
		public float _PosX;
        [ProtoMember(3, IsRequired = true)]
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
        [ProtoMember(4, IsRequired = true)]
        public float PosZ
        {
        	get{ return _PosZ; }
        	set{_PosZ = value;PosZHasVal = true;}
        }
        /// <summary>
        /// Each Specified property depends only on its own flag, so the four can differ on one
        /// instance.
        /// </summary>
        public bool PosZSpecified
        {
        	get{ var _x = PosZ;return this.PosZHasVal; }
        }

        public GC_GoToPosition()
        {
        }        
    }
}
