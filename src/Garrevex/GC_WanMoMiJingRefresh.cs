/*
 * Carries a required SceneId and a repeated list of BossId integers as fields 1 and 2.
 * SS_RefreshWanMoMiJingBoss has the same two fields plus WorldServerType.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Garrevex
{
    [global::MessageAttribute(1662)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_WanMoMiJingRefresh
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
        /// Starts empty. An empty list writes no field 2 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
            public List<int> BossId = new List<int>();
    
    }
}
