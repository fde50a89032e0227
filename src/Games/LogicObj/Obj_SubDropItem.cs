using System;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// One item of a drop on the ground: picked once; IsSendMsg while its pick request is on its
    /// way, IsEnterBag once it went into the bag.
    /// </summary>
    public class Obj_SubDropItem : ComponentBase
    {
        public bool IsSendMsg;
        public bool IsEnterBag;
    }
}
