// Stand-in for the Lidgren networking library (Lidgren.Network.NetPeerConfiguration): the settings of a network peer; the game only holds one.
namespace Lidgren.Network
{
    public class NetPeerConfiguration
    {
    }
}
