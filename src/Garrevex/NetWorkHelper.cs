using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

namespace Garrevex
{
/// <summary>
/// The client's connection to the game server, on top of the socket in NettyWorkHelper: the
/// addresses (main server, guest server, current one), the session, the send queue, and the
/// receive pass that NetworkSystem drives. What happens is told back through the callbacks that
/// NetworkSystem.Init sets: m_ActOnConnect, m_ActOnDisConnect, ShowConnectFail, ResetConnect,
/// and m_ActProcessData for each decoded message.
/// Connecting waits on the calling thread (at most ConnectTimeoutMs), so the connect callbacks run
/// on the thread that asked; m_ActProcessData and m_ActOnDisConnect run on the receive loop.
/// </summary>
public class NetWorkHelper
{
	public const int ConnectTimeoutMs = 5000;

	/// <summary>
	/// How long one receive pass waits for data, which also paces the receive loop.
	/// </summary>
	public const int RecvWaitMs = 10;

	private static NetWorkHelper s_Instance = new NetWorkHelper();

	public static NetWorkHelper Instance => s_Instance;

	public Action m_ActOnConnect;

	/// <summary>
	/// Called with the reason when the connection is lost; the server's own reasons arrive the
	/// same way through the kick message handler.
	/// </summary>
	public Action<string> m_ActOnDisConnect;

	public Action<object> m_ActProcessData;

	/// <summary>
	/// Called with what went wrong when a connect fails.
	/// </summary>
	public Action<string> ShowConnectFail;

	/// <summary>
	/// Called when a reconnect is asked for but no server has been connected to yet.
	/// </summary>
	public Action ResetConnect;

	/// <summary>
	/// Kept by NetworkSystem: raised in its connect callback, cleared by its Reset.
	/// </summary>
	public bool IsConnected { get; set; }

	/// <summary>
	/// The session the server gave at login; sent back to resume after a reconnect.
	/// </summary>
	public string Session { get; set; } = string.Empty;

	/// <summary>
	/// The main server's session presented to a guest server when switching to it.
	/// </summary>
	public string TargetSession { get; set; } = string.Empty;

	public string HostSession { get; set; } = string.Empty;

	public string GuestServerIp { get; set; } = string.Empty;

	public int GuestServerPort { get; set; }

	/// <summary>
	/// The server that ConnectServer() connects to: the main server, or the guest server while a
	/// switch is on.
	/// </summary>
	public string CurrentServerIp { get; set; } = string.Empty;

	public int CurrentServerPort { get; set; }

	/// <summary>
	/// 1 while connecting to or on a guest server, so that the connect sends the server switch;
	/// 0 on the main server, where a connect with a session resumes it.
	/// </summary>
	public int m_GuestType;

	private string m_MainServerIp = string.Empty;

	private int m_MainServerPort;

	private int m_ReceivedBytes;

	private ConcurrentQueue<object> m_SendQueue = new ConcurrentQueue<object>();

	private readonly Action<ushort, byte[], int, int> m_OnFrame;

	private NetWorkHelper()
	{
		m_OnFrame = OnFrame;
	}

	/// <summary>
	/// Bytes received on the current connection.
	/// </summary>
	public int ReceivedBytes
	{
		get { return m_ReceivedBytes; }
	}

	/// <summary>
	/// Connects to ip:port. Any address but the guest server's becomes the main server.
	/// </summary>
	public void ConnectServer(string ip, int port)
	{
		if (string.IsNullOrEmpty(GuestServerIp) || ip != GuestServerIp || port != GuestServerPort)
		{
			m_MainServerIp = ip;
			m_MainServerPort = port;
			m_GuestType = 0;
		}
		CurrentServerIp = ip;
		CurrentServerPort = port;
		Connect();
	}

	/// <summary>
	/// Connects again to the current server.
	/// </summary>
	public void ConnectServer()
	{
		if (string.IsNullOrEmpty(CurrentServerIp))
		{
			Debug.LogError("NetWorkHelper: no server to reconnect to");
			if (ResetConnect != null)
			{
				ResetConnect();
			}
			return;
		}
		Connect();
	}

	/// <summary>
	/// Connects to the current server, which the caller has set to the guest server, as a guest.
	/// </summary>
	public void ConectGuestServer()
	{
		m_GuestType = 1;
		ConnectServer();
	}

	/// <summary>
	/// Makes the main server current again, for a return from a guest server.
	/// </summary>
	public void SetMainServer2CurrentServer()
	{
		CurrentServerIp = m_MainServerIp;
		CurrentServerPort = m_MainServerPort;
		m_GuestType = 0;
	}

	public bool IsMainServerIsCurrentServer()
	{
		return CurrentServerIp == m_MainServerIp && CurrentServerPort == m_MainServerPort;
	}

	public bool IsLeaveMainServer()
	{
		return !IsMainServerIsCurrentServer();
	}

	/// <summary>
	/// Closes the connection on purpose; no callback follows.
	/// </summary>
	public void Disconnect()
	{
		NettyWorkHelper.Instance.Close();
	}

	/// <summary>
	/// Queues the message; the next receive pass sends it.
	/// </summary>
	public bool SendMessage(object msg)
	{
		if (msg == null)
		{
			return false;
		}
		m_SendQueue.Enqueue(msg);
		return true;
	}

	/// <summary>
	/// Frames and writes the message now. False when there is no connection or the write fails
	/// (then m_ActOnDisConnect follows).
	/// </summary>
	public bool RealSendMessage(object msg)
	{
		ushort id;
		byte[] body = ProtoNetSerialize.Serialize(msg, out id);
		string lostReason;
		if (NettyWorkHelper.Instance.Send(id, body, out lostReason))
		{
			return true;
		}
		if (lostReason != null)
		{
			OnLost(lostReason);
		}
		else
		{
			Debug.LogWarning("NetWorkHelper: not connected, dropped " + msg.GetType().Name);
		}
		return false;
	}

	/// <summary>
	/// One receive pass: sends what SendMessage queued, then waits up to RecvWaitMs for data and
	/// hands each decoded message to m_ActProcessData.
	/// </summary>
	public void OnRecvMessage()
	{
		object msg;
		while (m_SendQueue.TryDequeue(out msg))
		{
			RealSendMessage(msg);
		}
		string lostReason;
		int read = NettyWorkHelper.Instance.Receive(RecvWaitMs, m_OnFrame, out lostReason);
		if (read > 0)
		{
			Interlocked.Add(ref m_ReceivedBytes, read);
		}
		if (lostReason != null)
		{
			OnLost(lostReason);
		}
	}

	private void Connect()
	{
		m_SendQueue = new ConcurrentQueue<object>();
		Interlocked.Exchange(ref m_ReceivedBytes, 0);
		string error = NettyWorkHelper.Instance.Connect(CurrentServerIp, CurrentServerPort, ConnectTimeoutMs);
		if (error == null)
		{
			if (m_ActOnConnect != null)
			{
				m_ActOnConnect();
			}
		}
		else
		{
			Debug.LogError(string.Format("NetWorkHelper: connect {0}:{1} failed: {2}", CurrentServerIp, CurrentServerPort, error));
			if (ShowConnectFail != null)
			{
				ShowConnectFail(error);
			}
		}
	}

	private void OnFrame(ushort id, byte[] buffer, int offset, int count)
	{
		object msg;
		try
		{
			msg = ProtoNetSerialize.Deserialize(id, buffer, offset, count);
		}
		catch (Exception ex)
		{
			Debug.LogError(string.Format("NetWorkHelper: message {0} cannot be read: {1}", id, ex.Message));
			return;
		}
		if (msg == null)
		{
			Debug.LogError("NetWorkHelper: no message class has id " + id);
			return;
		}
		if (m_ActProcessData != null)
		{
			m_ActProcessData(msg);
		}
	}

	private void OnLost(string reason)
	{
		Debug.Log("NetWorkHelper: connection lost: " + reason);
		if (m_ActOnDisConnect != null)
		{
			m_ActOnDisConnect(reason);
		}
	}
}
}
