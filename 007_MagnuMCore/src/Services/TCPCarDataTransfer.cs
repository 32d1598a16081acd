using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MagnuM.Core.Services
{
	/// <summary>
	/// Socket transport to the relay server. Each message goes out as ServerMessagePrefix + text +
	/// ServerMessageSuffix, and each one that comes in is raised without them. Connecting and reading
	/// run on a worker thread, so the events are raised there. Disconnected is raised only when the
	/// server drops the link, not on Disconnect.
	/// </summary>
	public class TCPCarDataTransfer : ICarDataTransfer
	{
		private readonly object m_lock = new object();
		private TcpClient m_client;
		private Timer m_pingTimer;
		private string m_url;
		private int m_port;

		public event Action<string> MessageRecived;
		public event Action Connected;
		public event Action Disconnected;
		public event Action OnReconnect;
		public event Action<string> Error;

		public void Connect(string url, int port)
		{
			var client = new TcpClient();
			lock (m_lock)
			{
				m_url = url;
				m_port = port;
				m_client = client;
			}
			Task.Run(() => Run(client, url, port));
		}

		public void Disconnect()
		{
			Close();
		}

		/// <summary>
		/// Drops the link and opens a new one to the same server; OnReconnect comes between.
		/// </summary>
		public void Reconnect()
		{
			Close();
			if (OnReconnect != null)
				OnReconnect();
			Connect(m_url, m_port);
		}

		public void SendMessage(string message)
		{
			var bytes = Encoding.UTF8.GetBytes(Constants.ServerMessagePrefix + message + Constants.ServerMessageSuffix);
			TcpClient client;
			lock (m_lock)
			{
				client = m_client;
				if (client == null || !client.Connected)
					return;
				try
				{
					client.GetStream().Write(bytes, 0, bytes.Length);
					return;
				}
				catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
				{
				}
			}
			Lost(client);
		}

		/// <summary>
		/// Sends PingMessage every CheckConnectionInterval until the link is closed; a failed send
		/// counts as a lost link.
		/// </summary>
		public void StartPing()
		{
			lock (m_lock)
			{
				if (m_pingTimer != null)
					m_pingTimer.Dispose();
				m_pingTimer = new Timer(_ => SendMessage(Constants.PingMessage), null, Constants.CheckConnectionInterval, Constants.CheckConnectionInterval);
			}
		}

		private void Run(TcpClient client, string url, int port)
		{
			try
			{
				client.Connect(url, port);
			}
			catch (Exception ex)
			{
				if (IsCurrent(client) && Error != null)
					Error(ex.Message);
				return;
			}
			if (!IsCurrent(client))
				return;
			if (Connected != null)
				Connected();

			try
			{
				var reader = new StreamReader(client.GetStream(), Encoding.UTF8);
				var prefix = Constants.ServerMessagePrefix;
				var suffix = Constants.ServerMessageSuffix;
				var text = new StringBuilder();
				int c;
				while ((c = reader.Read()) >= 0)
				{
					text.Append((char)c);
					if (text.Length < suffix.Length || text.ToString(text.Length - suffix.Length, suffix.Length) != suffix)
						continue;
					var message = text.ToString(0, text.Length - suffix.Length);
					text.Clear();
					if (message.StartsWith(prefix, StringComparison.Ordinal) && MessageRecived != null)
						MessageRecived(message.Substring(prefix.Length));
				}
			}
			catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
			{
			}
			Lost(client);
		}

		private void Lost(TcpClient client)
		{
			if (!IsCurrent(client))
				return;
			Close();
			if (Disconnected != null)
				Disconnected();
		}

		private bool IsCurrent(TcpClient client)
		{
			lock (m_lock)
				return m_client == client;
		}

		private void Close()
		{
			lock (m_lock)
			{
				if (m_pingTimer != null)
					m_pingTimer.Dispose();
				m_pingTimer = null;
				if (m_client != null)
					m_client.Close();
				m_client = null;
			}
		}
	}
}
