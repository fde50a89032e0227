// Stand-in for the Lidgren networking library (Lidgren.Network.NetConnection): a connection to a remote peer; the game only holds one.
namespace Lidgren.Network
{
    public class NetConnection
    {
    }
}
