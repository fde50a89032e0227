/*
 * Protobuf contract for message 785 with seven scalar fields on tags 1 to 7. Evaluation,
 * LeftMillSecs and Type (tags 1, 2 and 6) are required ints. IsEndCopy, IsChangeStage and
 * IsUpdateCopySceneStage (tags 3 to 5) are optional bools, and IsBoxRewardTime (tag 7) is an
 * optional int. Every property pairs with a private flag that its setter raises and its Specified
 * property returns, so each field is marked as set or unset on its own.
 */
namespace Garrevex
{
    [global::MessageAttribute((ushort)785)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_Sync_CSEvaluation
    {
        /// <summary>
        /// All seven flags start false and only the property setters raise them. Writing an
        /// underscored field directly changes the value but leaves it unmarked.
        /// </summary>
        private bool EvaluationHasVal;
        public int _Evaluation;
        private bool LeftMillSecsHasVal;
        public int _LeftMillSecs;
        private bool IsEndCopyHasVal;
        public bool _IsEndCopy;
        private bool IsChangeStageHasVal;
        public bool _IsChangeStage;
        private bool IsUpdateCopySceneStageHasVal;
        public bool _IsUpdateCopySceneStage;
        private bool TypeHasVal;
        public int _Type;
        private bool IsBoxRewardTimeHasVal;
        public int _IsBoxRewardTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Evaluation
        {
            get { return _Evaluation; }
            set
            {
                _Evaluation = value;
                EvaluationHasVal = true;
            }
        }
        /// <summary>
        /// Returns only the flag, so Evaluation = 0 reports true while a new instance reports
        /// false.
        /// </summary>
        public bool EvaluationSpecified
        {
            get { _ = Evaluation; return EvaluationHasVal; }
        }
        /// <summary>
        /// Held in an int, so the largest count it can hold is int.MaxValue, 2147483647
        /// milliseconds, which is about 24.8 days.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int LeftMillSecs
        {
            get { return _LeftMillSecs; }
            set
            {
                _LeftMillSecs = value;
                LeftMillSecsHasVal = true;
            }
        }
        public bool LeftMillSecsSpecified
        {
            get { _ = LeftMillSecs; return LeftMillSecsHasVal; }
        }
        /// <summary>
        /// Each of the three optional bools keeps its own flag, so any subset of them can be
        /// marked. An assigned false reports as specified, while an untouched one does not.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public bool IsEndCopy
        {
            get { return _IsEndCopy; }
            set
            {
                _IsEndCopy = value;
                IsEndCopyHasVal = true;
            }
        }
        public bool IsEndCopySpecified
        {
            get { _ = IsEndCopy; return IsEndCopyHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public bool IsChangeStage
        {
            get { return _IsChangeStage; }
            set
            {
                _IsChangeStage = value;
                IsChangeStageHasVal = true;
            }
        }
        public bool IsChangeStageSpecified
        {
            get { _ = IsChangeStage; return IsChangeStageHasVal; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public bool IsUpdateCopySceneStage
        {
            get { return _IsUpdateCopySceneStage; }
            set
            {
                _IsUpdateCopySceneStage = value;
                IsUpdateCopySceneStageHasVal = true;
            }
        }
        public bool IsUpdateCopySceneStageSpecified
        {
            get { _ = IsUpdateCopySceneStage; return IsUpdateCopySceneStageHasVal; }
        }
        /// <summary>
        /// Required like tags 1 and 2, although it is declared after the optional ones. Tag
        /// numbers, not declaration order, decide its place on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { _ = Type; return TypeHasVal; }
        }
        /// <summary>
        /// An int despite its Is prefix, so it can hold any int value, not just 0 or 1. Being
        /// optional, it reports unspecified until assigned, even when it reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
        public int IsBoxRewardTime
        {
            get { return _IsBoxRewardTime; }
            set
            {
                _IsBoxRewardTime = value;
                IsBoxRewardTimeHasVal = true;
            }
        }
        public bool IsBoxRewardTimeSpecified
        {
            get { _ = IsBoxRewardTime; return IsBoxRewardTimeHasVal; }
        }
    }
}
