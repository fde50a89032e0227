using System;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>In the area of a shared boss (set when the player walks into it, cleared on entering a scene).</summary>
        public bool IsInShareBossArea;

        public Garrevex.ShenYuData ShenYuData
        {
            get { return GameManager.gameManager.PlayerDataPool.ShenYuData; }
        }
    }
}
