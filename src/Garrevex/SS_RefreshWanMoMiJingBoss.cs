/*
 * Carries SceneId, a BossId integer list and WorldServerType as protobuf fields 1 to 3. The two
 * integers are required and record their assignment in their setters.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1661)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class SS_RefreshWanMoMiJingBoss
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int SceneId
        {
            get { return this._SceneId; }
            set { this._SceneId = value; SceneIdHasVal = true; }
        }
        private bool SceneIdHasVal = false;

        public bool SceneIdSpecified
        {
            get { var __pb_value = this.SceneId; return SceneIdHasVal;}
        }
    
        
        public int _SceneId;
        
        /// <summary>
        /// Despite its singular name, BossId is a list that starts empty, so any number of ids can
        /// be sent, including none.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
            public List<int> BossId = new List<int>();
    
        /// <summary>
        /// Field 3 comes after the list here, while SS_RefreshWorldServerLevel carries
        /// WorldServerType as field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int WorldServerType
        {
            get { return this._WorldServerType; }
            set { this._WorldServerType = value; WorldServerTypeHasVal = true; }
        }
        private bool WorldServerTypeHasVal = false;

        public bool WorldServerTypeSpecified
        {
            get { var __pb_value = this.WorldServerType; return WorldServerTypeHasVal;}
        }
    
        
        public int _WorldServerType;
        
    }
}
