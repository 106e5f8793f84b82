// A stand-in for the ProtoMQ messaging layer, written from its callers in NorsaRex.ClientAPI: it
// carries messages over NetMQ sockets and holds only the members those callers use.

#region Using Directives

using System;
using System.Collections.Generic;

using NetMQ;
using NetMQ.Sockets;

#endregion

namespace ProtoMQ
{
	/// <summary>
	/// One message: its frames, and the routing identity of the peer it came from (null for none).
	/// </summary>
	public class Message {
		public List<byte[]> Data = new List<byte[]>();
		public byte[] Address;

		public Message(byte[] data, byte[] address)
		{
			this.Data.Add(data);
			this.Address = address;
		}
	}

	/// <summary>
	/// Runs a NetMQPoller over one socket on its own thread and raises MessageReceived there. A
	/// RouterSocket serves several peers and puts each sender's identity in Address; a DealerSocket
	/// connects to one.
	/// </summary>
	public class ProtoNetwork : IDisposable {
		private readonly NetMQSocket socket;
		private readonly NetMQQueue<Message> queue = new NetMQQueue<Message>();
		private readonly NetMQPoller poller;

		public event Action<Message> MessageReceived;

		public ProtoNetwork(NetMQSocket socket)
		{
			this.socket = socket;
			socket.ReceiveReady += (sender, e) => {
				NetMQMessage frames = e.Socket.ReceiveMultipartMessage();
				byte[] address = socket is RouterSocket ? frames.Pop().ToByteArray() : null;
				Message message = new Message(frames.Pop().ToByteArray(), address);
				while (!frames.IsEmpty) message.Data.Add(frames.Pop().ToByteArray());
				this.MessageReceived?.Invoke(message);
			};
			this.queue.ReceiveReady += (sender, e) => this.SendMessage(this.queue.Dequeue());
			this.poller = new NetMQPoller { socket, this.queue };
			this.poller.RunAsync();
		}

		/// <summary>
		/// Sends at once on the calling thread: a non-null Address goes first as the routing frame.
		/// </summary>
		public void SendMessage(Message message)
		{
			NetMQMessage frames = new NetMQMessage();
			if (message.Address != null) frames.Append(message.Address);
			foreach (byte[] frame in message.Data) frames.Append(frame);
			this.socket.SendMultipartMessage(frames);
		}

		/// <summary>
		/// Hands the message to the poller thread, which sends it; any thread may call this.
		/// </summary>
		public void QueueMessage(Message message)
		{
			this.queue.Enqueue(message);
		}

		public void Dispose()
		{
			this.poller.Dispose();
			this.socket.Dispose();
			this.queue.Dispose();
		}
	}
}
