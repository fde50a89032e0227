using Garrevex;

namespace Common.GameDefine
{
    /// <summary>
    /// 推送系统
    /// </summary>
    public class GameDefinePush
    {
        /// <summary>
        /// 推送类型-随机推送
        /// </summary>
        public enum ERandomPushType
        {
            /// <summary>
            /// 未知类型
            /// </summary>
            Other = 0,
            /// <summary>
            /// 收到好友消息
            /// </summary>
            GetMsgFromFriend = 1,
            /// <summary>
            /// 收到好友礼物    
            /// </summary>
            GetGiftFromPlayer = 2,
            /// <summary>
            /// 体力满了
            /// </summary>
            EnergyIsFull = 3,
            /// <summary>
            /// 挂机收益已满
            /// </summary>
            ClearGuaJiEnd = 4,
        }

        /// <summary>
        /// 触发类型
        /// </summary>
        public enum PushTriigerType
        {
            /// <summary>
            /// 每周
            /// </summary>
            Weekly,
            /// <summary>
            /// 立即开始
            /// </summary>
            Immediately,
            /// <summary>
            /// 节日
            /// </summary>
            Festival,
            /// <summary>
            /// 多天未登录
            /// </summary>
            SeveralDaysAbsent,
            /// <summary>
            /// 每天
            /// </summary>
            Daily,
            /// <summary>
            /// 按月
            /// </summary>
            Monthly
        }
    }
}
