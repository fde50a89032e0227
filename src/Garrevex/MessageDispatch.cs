/*
 * Maps a message's runtime type to one handler delegate and invokes it, logging an error when none
 * is registered.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    class MessageDispatch
    {
        //消息处理函数
        public delegate void MsgHandler(object msg);
        //消息处理函数列表
        Dictionary<Type, MsgHandler> m_DicHandler = new Dictionary<Type, MsgHandler>();

        public void RegisterHandler(Type t, MsgHandler handler)
        {
            // Registering the same type again replaces the earlier handler.
            m_DicHandler[t] = handler;
        }

        public bool Dispatch(object msg)
        {
            MsgHandler handler;
            // Looks up the exact runtime type, so a subclass of a registered type is not matched;
            // a null msg throws here.
            if (m_DicHandler.TryGetValue(msg.GetType(), out handler))
            {
                handler(msg);
                return true;
            }
            else
            {
                LogModule.ErrorLog("Error!!! Message has no handler. Message = " + msg.GetType().ToString());
            }
            return false;
        }
    }
}
