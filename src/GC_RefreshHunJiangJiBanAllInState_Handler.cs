/*
 * Stores the JiBan AllIn state for the packet's Id through the AddYokeData overload that takes Id
 * and State, without firing any event.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_RefreshHunJiangJiBanAllInState_Handler
{
    public static void Execute(object msg)
    {
        GC_RefreshHunJiangJiBanAllInState packet = msg as GC_RefreshHunJiangJiBanAllInState;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.StarSoulData.AddYokeData(packet.Id, packet.State);
    }
}
