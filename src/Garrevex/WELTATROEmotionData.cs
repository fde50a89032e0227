/*
 * A protobuf-net message, tagged Message(2021), holding one repeated int field. The list is
 * initialised empty, so it is never null on a new instance.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    [Message(2021)]
    [ProtoBuf.ProtoContract()]
    public class WELTATROEmotionData
    {
        /// <summary>
        /// 已开启表情
        /// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public List<int> EmotionList = new List<int>();

    }
}
