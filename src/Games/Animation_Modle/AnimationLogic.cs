using System;
using System.Collections.Generic;
using UnityEngine;

namespace Games.Animation_Modle
{
    public class AnimationLogic : ComponentBase
    {
    }
}
