/*
 * Defines the protobuf-net contract with message id 987 carrying eleven fields about a target:
 * guild position, guid, MenPai, level, VIP level, name, sex, scene ids and an X/Z position. Every
 * field uses the same pattern: a public backing field, a property whose setter also raises a
 * private HasVal flag, and a Specified property that reports the flag, with TargetName also
 * requiring a non-null string. The flags start false and are never cleared.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)987)]
    public class GC_GuildZhaoJi_Ret 
    {   
        private bool GuildPositionHasVal = false;
		public int _GuildPosition;
        [ProtoMember(1, IsRequired = true)]
        public int GuildPosition
        {
        	get{ return _GuildPosition; }
        	set{_GuildPosition = value;GuildPositionHasVal = true;}
        }
        public bool GuildPositionSpecified
        {
        	get{ var _x = GuildPosition;return this.GuildPositionHasVal; }
        }        
        /// <summary>
        /// TargetGuid is the only 64-bit integer here; every other numeric field is a 32-bit int or
        /// float.
        /// </summary>
        private bool TargetGuidHasVal = false;
		public long _TargetGuid;
        [ProtoMember(2, IsRequired = true)]
        public long TargetGuid
        {
        	get{ return _TargetGuid; }
        	set{_TargetGuid = value;TargetGuidHasVal = true;}
        }
        public bool TargetGuidSpecified
        {
        	get{ var _x = TargetGuid;return this.TargetGuidHasVal; }
        }        
        private bool TargetMenPaiHasVal = false;
		public int _TargetMenPai;
        [ProtoMember(3, IsRequired = true)]
        public int TargetMenPai
        {
        	get{ return _TargetMenPai; }
        	set{_TargetMenPai = value;TargetMenPaiHasVal = true;}
        }
        public bool TargetMenPaiSpecified
        {
        	get{ var _x = TargetMenPai;return this.TargetMenPaiHasVal; }
        }        
        private bool TargetLvlHasVal = false;
		public int _TargetLvl;
        [ProtoMember(4, IsRequired = true)]
        public int TargetLvl
        {
        	get{ return _TargetLvl; }
        	set{_TargetLvl = value;TargetLvlHasVal = true;}
        }
        public bool TargetLvlSpecified
        {
        	get{ var _x = TargetLvl;return this.TargetLvlHasVal; }
        }        
        private bool TargetVipLvlHasVal = false;
		public int _TargetVipLvl;
        [ProtoMember(5, IsRequired = true)]
        public int TargetVipLvl
        {
        	get{ return _TargetVipLvl; }
        	set{_TargetVipLvl = value;TargetVipLvlHasVal = true;}
        }
        public bool TargetVipLvlSpecified
        {
        	get{ var _x = TargetVipLvl;return this.TargetVipLvlHasVal; }
        }        
        /// <summary>
        /// TargetName is the only reference-typed field here, so it is the only one whose Specified
        /// check also looks for null.
        /// </summary>
        private bool TargetNameHasVal = false;
		public string _TargetName;
        [ProtoMember(6, IsRequired = true)]
        public string TargetName
        {
        	get{ return _TargetName; }
        	set{_TargetName = value;TargetNameHasVal = true;}
        }
        public bool TargetNameSpecified
        {
        	// Example: after TargetName = null the flag is true but this returns false; after any
        	// non-null assignment it returns true.
        	get{ return TargetName != null && TargetNameHasVal; }
        }        
        private bool SceneIdHasVal = false;
		public int _SceneId;
        [ProtoMember(7, IsRequired = true)]
        public int SceneId
        {
        	get{ return _SceneId; }
        	set{_SceneId = value;SceneIdHasVal = true;}
        }
        public bool SceneIdSpecified
        {
        	get{ var _x = SceneId;return this.SceneIdHasVal; }
        }        
        /// <summary>
        /// SceneInstId sits beside SceneId at consecutive fields 7 and 8; both are plain ints with
        /// no range checks here.
        /// </summary>
        private bool SceneInstIdHasVal = false;
		public int _SceneInstId;
        [ProtoMember(8, IsRequired = true)]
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
        /// Fields 9 and 10 carry the X and Z coordinates as 32-bit floats; there is no Y.
        /// </summary>
        private bool PosXHasVal = false;
		public float _PosX;
        [ProtoMember(9, IsRequired = true)]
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
        [ProtoMember(10, IsRequired = true)]
        public float PosZ
        {
        	get{ return _PosZ; }
        	set{_PosZ = value;PosZHasVal = true;}
        }
        public bool PosZSpecified
        {
        	get{ var _x = PosZ;return this.PosZHasVal; }
        }        
        /// <summary>
        /// Sex is the last field, number 11; a new member needs a number not already used in 1 to
        /// 11.
        /// </summary>
        private bool SexHasVal = false;
		public int _Sex;
        [ProtoMember(11, IsRequired = true)]
        public int Sex
        {
        	get{ return _Sex; }
        	set{_Sex = value;SexHasVal = true;}
        }
        public bool SexSpecified
        {
        	get{ var _x = Sex;return this.SexHasVal; }
        }

        /// <summary>
        /// The empty constructor leaves every flag false, so a freshly built instance reports no
        /// field as specified until its setters run.
        /// </summary>
        public GC_GuildZhaoJi_Ret()
        {
        }        
    }
}
