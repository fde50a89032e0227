/*
 * Carries an int SceneId and a string UIName as required protobuf fields 1 and 2 under message
 * number 1233.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1233)]
    [ProtoContract]
    public class CG_LogOpenUI_Ask
    {
        private bool SceneIdHasVal = false;
        public int _SceneId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get => _SceneId;
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified
        {
            // Reports only the flag, so a SceneId set to 0 still counts as specified.
            get => SceneIdHasVal;
        }

        private bool UINameHasVal = false;
        public string _UIName = default(string);
        [ProtoMember(2, IsRequired = true)]
        public string UIName
        {
            get => _UIName;
            set { _UIName = value; UINameHasVal = true; }
        }
        public bool UINameSpecified
        {
            // Unlike SceneIdSpecified, this needs both a setter call and a non-null value, so
            // UIName = null leaves it false.
            get => _UIName != default(string) && UINameHasVal;
        }
    }
}
