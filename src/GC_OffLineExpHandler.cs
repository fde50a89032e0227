/*
 * Stores the offline experience sent by the server and posts a friend-system chat line describing
 * it. The pool's OffLineExp is overwritten, and the change from the previous stored value is what
 * gets reported. Contents is a comma-joined string whose first field selects the message kind. The
 * string is built with a pooled StringBuilder that is recycled once its text has been taken.
 */
using System.Text;
using Garrevex;


public class GC_OffLineExpHandler
{
    public static void Execute(object msg)
    {
        GC_OffLineExp OffLineExp = msg as GC_OffLineExp;

        if (null == OffLineExp)
        {
            return;
        }

        var attrData = GameManager.gameManager.PlayerDataPool.AttrData;

        int lastExp = attrData.OffLineExp;
        attrData.OffLineExp = OffLineExp.OffLineExp;
        // The previous value is read before the overwrite, so the difference is new minus old. For
        // example, a stored 500 and an incoming 800 give 300.
        int nLossExp = attrData.OffLineExp - lastExp;

        // This variant is sent only when the message carries minutes but no level-limit field. Its
        // text is "9,minutes,loss", for example "9,30,300".
        if (!OffLineExp.LevelLimitSpecified && OffLineExp.MinuteSpecified)
        {
            ChatInfo chatInfo = ChatTool.AllocChat();
            chatInfo.SendTime = ServerTimeHelper.CurServerTime;
            chatInfo.Channal = EChannalType.FRIENDSYS;
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append(9);
            builder.Append(",");
            builder.Append(OffLineExp.Minute);
            builder.Append(",");
            builder.Append(nLossExp);
            string str = builder.ToString();
            // ToString runs before Recycle, so the text is copied out before the builder returns
            // to the pool.
            MyStrBuilder.Recycle(builder);
            chatInfo.Contents = str;
            GameManager.gameManager.FriendManager.AddFriendSysMsg(chatInfo);
        }
        else if (OffLineExp.LevelLimitSpecified && OffLineExp.LevelLimit)
        {
            ChatInfo chatInfo = ChatTool.AllocChat();
            chatInfo.SendTime = ServerTimeHelper.CurServerTime;
            chatInfo.Channal = EChannalType.FRIENDSYS;
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append(8);
            builder.Append(",");
            builder.Append(OffLineExp.Minute);
            builder.Append(",");
            builder.Append(nLossExp);
            builder.Append(",");
            builder.Append(OffLineExp.LevelLimit);
            string str = builder.ToString();
            MyStrBuilder.Recycle(builder);
            chatInfo.Contents = str;
            GameManager.gameManager.FriendManager.AddFriendSysMsg(chatInfo);
        }
    }



}
