using System;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace Garrevex
{
/// <summary>
/// The TCP socket under NetWorkHelper. It connects, writes whole frames and cuts whole frames out
/// of what it reads. A frame is a 4-byte big-endian length of the rest, the 2-byte big-endian
/// message id, then the protobuf body.
/// Connect and Close run on the main thread; Send and Receive run on the receive loop (a second
/// Receive beside it, as a test's pass, reads only what is still there). A socket
/// that fails after it was closed or replaced on purpose is not reported as lost.
/// </summary>
public class NettyWorkHelper
{
	public const int LengthSize = 4;

	public const int IdSize = 2;

	/// <summary>
	/// A frame longer than this means the stream is out of step, not a real message.
	/// </summary>
	public const int MaxFrameLength = 16 * 1024 * 1024;

	/// <summary>
	/// Reason given when the stream cannot be read any further, or the connection is closed or
	/// reset by the other side; NetworkSystem keeps the session and shows the disconnect dialog for it.
	/// </summary>
	public const string ReasonBadFrame = "Client_Exception";

	private static NettyWorkHelper s_Instance = new NettyWorkHelper();

	public static NettyWorkHelper Instance => s_Instance;

	/// <summary>
	/// The current connection, null when there is none.
	/// </summary>
	public volatile TcpClient tcpClient;

	private readonly object m_Lock = new object();

	private readonly object m_SendLock = new object();

	private byte[] m_RecvBuffer = new byte[64 * 1024];

	private int m_RecvCount;

	/// <summary>
	/// Drops any current connection and connects to ip:port, waiting at most timeoutMs. Returns
	/// null when connected, otherwise what went wrong.
	/// </summary>
	public string Connect(string ip, int port, int timeoutMs)
	{
		Close();
		TcpClient client = new TcpClient();
		client.NoDelay = true;
		try
		{
			IAsyncResult ar = client.BeginConnect(ip, port, null, null);
			if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
			{
				client.Close();
				return SocketError.TimedOut.ToString();
			}
			client.EndConnect(ar);
		}
		catch (SocketException ex)
		{
			client.Close();
			return ex.SocketErrorCode.ToString();
		}
		catch (Exception ex)
		{
			client.Close();
			return ex.Message;
		}
		lock (m_Lock)
		{
			m_RecvCount = 0;
			tcpClient = client;
		}
		return null;
	}

	public void Close()
	{
		TcpClient client;
		lock (m_Lock)
		{
			client = tcpClient;
			tcpClient = null;
			m_RecvCount = 0;
		}
		if (client != null)
		{
			client.Close();
		}
	}

	/// <summary>
	/// Writes one frame; true when written. False with no connection, or with lostReason set when
	/// the write fails, and the connection is then closed.
	/// </summary>
	public bool Send(ushort id, byte[] body, out string lostReason)
	{
		lostReason = null;
		TcpClient client = tcpClient;
		if (client == null)
		{
			return false;
		}
		int length = IdSize + body.Length;
		byte[] frame = new byte[LengthSize + length];
		frame[0] = (byte)(length >> 24);
		frame[1] = (byte)(length >> 16);
		frame[2] = (byte)(length >> 8);
		frame[3] = (byte)length;
		frame[4] = (byte)(id >> 8);
		frame[5] = (byte)id;
		Buffer.BlockCopy(body, 0, frame, LengthSize + IdSize, body.Length);
		try
		{
			lock (m_SendLock)
			{
				client.Client.Send(frame);
			}
			return true;
		}
		catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
		{
			lostReason = Lost(client, ex);
			return false;
		}
	}

	/// <summary>
	/// Waits up to waitMs for data, reads what has come and hands each whole frame to onFrame as
	/// (id, buffer, body offset, body length). With no connection it only waits. Returns the
	/// number of bytes read; lostReason is set when the connection is lost, and it is then closed.
	/// </summary>
	public int Receive(int waitMs, Action<ushort, byte[], int, int> onFrame, out string lostReason)
	{
		lostReason = null;
		TcpClient client = tcpClient;
		if (client == null)
		{
			Thread.Sleep(waitMs);
			return 0;
		}
		int read;
		try
		{
			Socket socket = client.Client;
			if (!socket.Poll(waitMs * 1000, SelectMode.SelectRead))
			{
				return 0;
			}
			lock (m_Lock)
			{
				// Polled again under the lock: another pass may have read the data meanwhile, and
				// the read below must not block while holding the lock.
				if (client != tcpClient || !socket.Poll(0, SelectMode.SelectRead))
				{
					return 0;
				}
				if (m_RecvCount == m_RecvBuffer.Length)
				{
					Array.Resize(ref m_RecvBuffer, m_RecvBuffer.Length * 2);
				}
				read = socket.Receive(m_RecvBuffer, m_RecvCount, m_RecvBuffer.Length - m_RecvCount, SocketFlags.None);
				if (read == 0)
				{
					lostReason = Lost(client, null);
					return 0;
				}
				m_RecvCount += read;
				if (!CutFrames(onFrame))
				{
					lostReason = Lost(client, null);
				}
			}
		}
		catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
		{
			lostReason = Lost(client, ex);
			return 0;
		}
		return read;
	}

	/// <summary>
	/// Hands out every whole frame in the buffer and keeps the rest. False when a length is
	/// impossible, after which nothing more can be read from the stream.
	/// </summary>
	private bool CutFrames(Action<ushort, byte[], int, int> onFrame)
	{
		int pos = 0;
		while (m_RecvCount - pos >= LengthSize)
		{
			int length = (m_RecvBuffer[pos] << 24) | (m_RecvBuffer[pos + 1] << 16) | (m_RecvBuffer[pos + 2] << 8) | m_RecvBuffer[pos + 3];
			if (length < IdSize || length > MaxFrameLength)
			{
				Debug.LogError("NettyWorkHelper: bad frame length " + length);
				return false;
			}
			if (m_RecvCount - pos < LengthSize + length)
			{
				if (LengthSize + length > m_RecvBuffer.Length)
				{
					byte[] bigger = new byte[LengthSize + length];
					Buffer.BlockCopy(m_RecvBuffer, pos, bigger, 0, m_RecvCount - pos);
					m_RecvBuffer = bigger;
					m_RecvCount -= pos;
					return true;
				}
				break;
			}
			ushort id = (ushort)((m_RecvBuffer[pos + LengthSize] << 8) | m_RecvBuffer[pos + LengthSize + 1]);
			onFrame(id, m_RecvBuffer, pos + LengthSize + IdSize, length - IdSize);
			pos += LengthSize + length;
		}
		if (pos > 0)
		{
			Buffer.BlockCopy(m_RecvBuffer, pos, m_RecvBuffer, 0, m_RecvCount - pos);
			m_RecvCount -= pos;
		}
		return true;
	}

	/// <summary>
	/// Closes client if it is still the current connection and gives the reason it was lost; null
	/// when it had already been closed or replaced on purpose.
	/// </summary>
	private string Lost(TcpClient client, Exception ex)
	{
		lock (m_Lock)
		{
			if (client != tcpClient)
			{
				return null;
			}
			tcpClient = null;
			m_RecvCount = 0;
		}
		client.Close();
		Debug.Log("NettyWorkHelper: connection lost" + (ex == null ? string.Empty : ": " + ex.Message));
		return ReasonBadFrame;
	}
}
}
