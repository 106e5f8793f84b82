/*
 * Runs one exchange over loopback: a server on a RouterSocket and a client on a DealerSocket, each
 * wrapped in a ProtoNetwork whose MessageReceived feeds that peer's Dispatch. The client queues a
 * Register and three trigger events. Each of the server's four handlers prints and signals the
 * shared countdown, and its Register handler also replies, which signals a fifth time when it
 * reaches the client. Main waits up to ten seconds for all five signals, closes both networks and
 * returns 0, or 1 on timeout.
 */
#region Using Directives

using System;
using System.Threading;

using NetMQ.Sockets;

#endregion

namespace NorsaRex.ClientAPI.Example
{
	/// <summary>
	/// Prints what arrives and answers a Register to the client that sent it.
	/// </summary>
	public class Server : Implementation {
		public override void OnRegister(ProtoMQ.Message message, Register register)
		{
			Console.WriteLine("server: Register arrived; replying to its sender");
			// Passing the received message lets the reply carry its Address, the sender identity
			// the RouterSocket routes by.
			this.SendMessage(new Register(), message);
			Program.arrived.Signal();
		}
		public override void OnTriggerStringEvent(ProtoMQ.Message message, TriggerStringEvent triggerStringEvent)
		{
			Console.WriteLine("server: {0} = \"{1}\"", triggerStringEvent.eventName, triggerStringEvent.arg);
			Program.arrived.Signal();
		}
		public override void OnTriggerFloatEvent(ProtoMQ.Message message, TriggerFloatEvent triggerFloatEvent)
		{
			Console.WriteLine("server: {0} = {1}", triggerFloatEvent.eventName, triggerFloatEvent.value);
			Program.arrived.Signal();
		}
		public override void OnTriggerRectEvent(ProtoMQ.Message message, TriggerRectEvent triggerRectEvent)
		{
			RectData rect = triggerRectEvent.rect;
			Console.WriteLine("server: {0} = ({1}, {2}, {3} x {4})", triggerRectEvent.eventName, rect.X, rect.Y, rect.Width, rect.Height);
			Program.arrived.Signal();
		}
	}

	public class Client : Implementation {
		public override void OnRegister(ProtoMQ.Message message, Register register)
		{
			Console.WriteLine("client: the server answered the Register");
			Program.arrived.Signal();
		}
	}

	public static class Program {
		/// <summary>
		/// The server's four arrivals and the client's reply.
		/// </summary>
		internal static readonly CountdownEvent arrived = new CountdownEvent(5);

		public static int Main()
		{
			RouterSocket router = new RouterSocket();
			// BindRandomPort picks a free port, so the dealer must connect to the number it
			// returns.
			int port = router.BindRandomPort("tcp://127.0.0.1");
			DealerSocket dealer = new DealerSocket();
			dealer.Connect("tcp://127.0.0.1:" + port);

			Server server = new Server();
			Client client = new Client();
			server.socket = new ProtoMQ.ProtoNetwork(router);
			client.socket = new ProtoMQ.ProtoNetwork(dealer);
			// Handlers are attached before anything is queued because each poller is already
			// running, and a message raised with no subscriber is dropped.
			server.socket.MessageReceived += server.Dispatch;
			client.socket.MessageReceived += client.Dispatch;

			client.QueueMessage(new Register());
			client.QueueMessage(new TriggerStringEvent { eventName = "greeting", arg = "hello" });
			client.QueueMessage(new TriggerFloatEvent { eventName = "volume", value = 0.75f });
			client.QueueMessage(new TriggerRectEvent { eventName = "window", rect = new RectData { X = 10, Y = 20, Width = 640, Height = 480 } });

			// Handlers run on the poller threads, so Main blocks here; false means fewer than five
			// signals came within ten seconds.
			bool done = arrived.Wait(TimeSpan.FromSeconds(10));
			client.socket.Dispose();
			server.socket.Dispose();
			Console.WriteLine(done ? "done" : "timed out waiting for the exchange");
			return done ? 0 : 1;
		}
	}
}
