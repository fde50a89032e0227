using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Garrevex;
using ProtoBuf;
using Xunit;

public class TransportTests
{
    [Fact]
    public void MessagesGoOutFramedWithTheirIdAndComeBackDecoded()
    {
        new ProtoNetSerialize().Init();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var endPoint = (IPEndPoint)listener.LocalEndpoint;
        var helper = NetWorkHelper.Instance;
        var received = new ConcurrentQueue<object>();
        // The game's connection (tests share one started game) is on the same socket: put it back after.
        Action gameOnConnect = helper.m_ActOnConnect;
        Action<object> gameProcessData = helper.m_ActProcessData;
        string gameIp = helper.CurrentServerIp;
        int gamePort = helper.CurrentServerPort;
        bool connected = false;
        helper.m_ActOnConnect = () => connected = true;
        helper.m_ActProcessData = received.Enqueue;
        try
        {
            helper.ConnectServer(endPoint.Address.ToString(), endPoint.Port);
            Assert.True(connected);
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                NetworkStream stream = peer.GetStream();
                stream.ReadTimeout = 5000;

                helper.SendMessage(new CG_AbandonShenShouItem { ItemGuid = 1234567890123L });
                helper.OnRecvMessage();
                byte[] head = ReadExactly(stream, 6);
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                Assert.Equal(773, (head[4] << 8) | head[5]);
                var ask = Serializer.Deserialize<CG_AbandonShenShouItem>(new MemoryStream(ReadExactly(stream, length - 2)));
                Assert.Equal(1234567890123L, ask.ItemGuid);

                var body = new MemoryStream();
                Serializer.Serialize(body, new GC_ChangeName_Ret { Name = "abc" });
                int replyLength = 2 + (int)body.Length;
                stream.Write(new byte[] { (byte)(replyLength >> 24), (byte)(replyLength >> 16), (byte)(replyLength >> 8), (byte)replyLength, 926 >> 8, 926 & 0xff });
                stream.Write(body.ToArray());
                for (int i = 0; i < 500 && received.IsEmpty; i++)
                {
                    helper.OnRecvMessage();
                }
                Assert.True(received.TryDequeue(out object msg));
                Assert.Equal("abc", Assert.IsType<GC_ChangeName_Ret>(msg).Name);
            }
        }
        finally
        {
            helper.Disconnect();
            listener.Stop();
            helper.m_ActOnConnect = gameOnConnect;
            helper.m_ActProcessData = gameProcessData;
            if (!string.IsNullOrEmpty(gameIp))
            {
                helper.ConnectServer(gameIp, gamePort);
            }
        }
    }

    private static byte[] ReadExactly(Stream stream, int count)
    {
        byte[] buffer = new byte[count];
        stream.ReadExactly(buffer, 0, count);
        return buffer;
    }
}
