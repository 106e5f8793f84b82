/*
 * Tests Implementation's dispatch and wire format end to end over a loopback Router/Dealer pair.
 * Peer overrides every handler to push what arrives into a blocking collection, so the test thread
 * can wait for handler calls made on a poller thread. The server Peer also echoes each message
 * back twice. Each test gets a fresh pair from the constructor, and Dispose closes both networks.
 */
#region Using Directives

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using NetMQ.Sockets;
using NorsaRex.ClientAPI.Events;
using Xunit;

#endregion

namespace NorsaRex.ClientAPI.Tests
{
	/// <summary>
	/// Records every handler call; with echo set, answers each message to its sender through both
	/// SendMessage and QueueMessage, from the network thread as a handler does.
	/// </summary>
	public class Peer : Implementation {
		/// <summary>
		/// Left off on the client so replies stop there instead of bouncing between the peers.
		/// </summary>
		public bool echo;
		public readonly BlockingCollection<(ProtoMQ.Message message, object obj)> got = new BlockingCollection<(ProtoMQ.Message message, object obj)>();

		private void Got(ProtoMQ.Message message, object obj)
		{
			this.got.Add((message, obj));
			if (!this.echo) return;
			// The dynamic cast makes overload resolution use obj's runtime contract type, and
			// passing the received message lets each reply return to its sender.
			this.SendMessage((dynamic)obj, message);
			this.QueueMessage((dynamic)obj, message);
		}

		public (ProtoMQ.Message message, object obj) Next()
		{
			// Fails the test after ten seconds with nothing recorded rather than blocking forever.
			Assert.True(this.got.TryTake(out var item, TimeSpan.FromSeconds(10)), "no message arrived");
			return item;
		}

		public override void OnRegister(ProtoMQ.Message message, Register obj) { this.Got(message, obj); }
		public override void OnDebugMessage(ProtoMQ.Message message, DebugMessage obj) { this.Got(message, obj); }
		public override void OnDisconnect(ProtoMQ.Message message, Disconnect obj) { this.Got(message, obj); }
		public override void OnRequestEvent(ProtoMQ.Message message, RequestEvent obj) { this.Got(message, obj); }
		public override void OnSendCommand(ProtoMQ.Message message, SendCommand obj) { this.Got(message, obj); }
		public override void OnSendFileSystemEvent(ProtoMQ.Message message, SendFileSystemEvent obj) { this.Got(message, obj); }
		public override void OnSendAutoMatchEvent(ProtoMQ.Message message, SendAutoMatchEvent obj) { this.Got(message, obj); }
		public override void OnAutoMatchUserResponse(ProtoMQ.Message message, AutoMatchUserResponse obj) { this.Got(message, obj); }
		public override void OnSendGameFriendsList(ProtoMQ.Message message, SendGameFriendsList obj) { this.Got(message, obj); }
		public override void OnSendError(ProtoMQ.Message message, SendError obj) { this.Got(message, obj); }
		public override void OnSendUserCommand(ProtoMQ.Message message, SendUserCommand obj) { this.Got(message, obj); }
		public override void OnTriggerAutoMatchEvent(ProtoMQ.Message message, TriggerAutoMatchEvent obj) { this.Got(message, obj); }
		public override void OnTriggerEvent(ProtoMQ.Message message, TriggerEvent obj) { this.Got(message, obj); }
		public override void OnTriggerEventArray(ProtoMQ.Message message, TriggerEventArray obj) { this.Got(message, obj); }
		public override void OnTriggerSingleEvent(ProtoMQ.Message message, TriggerSingleEvent obj) { this.Got(message, obj); }
		public override void OnTriggerStringEvent(ProtoMQ.Message message, TriggerStringEvent obj) { this.Got(message, obj); }
		public override void OnTriggerStringArrayEvent(ProtoMQ.Message message, TriggerStringArrayEvent obj) { this.Got(message, obj); }
		public override void OnTriggerRectEvent(ProtoMQ.Message message, TriggerRectEvent obj) { this.Got(message, obj); }
		public override void OnTriggerFloatEvent(ProtoMQ.Message message, TriggerFloatEvent obj) { this.Got(message, obj); }
		public override void OnTriggerBoolEvent(ProtoMQ.Message message, TriggerBoolEvent obj) { this.Got(message, obj); }
	}

	/// <summary>
	/// A server over a RouterSocket on 127.0.0.1 and a client over a DealerSocket connected to it,
	/// each joined to its network by MessageReceived += Dispatch.
	/// </summary>
	public class ImplementationTests : IDisposable {
		private readonly Peer server = new Peer { echo = true };
		private readonly Peer client = new Peer();

		public ImplementationTests()
		{
			RouterSocket router = new RouterSocket();
			int port = router.BindRandomPort("tcp://127.0.0.1");
			DealerSocket dealer = new DealerSocket();
			dealer.Connect("tcp://127.0.0.1:" + port);
			this.server.socket = new ProtoMQ.ProtoNetwork(router);
			this.client.socket = new ProtoMQ.ProtoNetwork(dealer);
			// Wires each network's incoming messages into Dispatch; the pollers already run, so
			// anything received earlier would find no subscriber.
			this.server.socket.MessageReceived += this.server.Dispatch;
			this.client.socket.MessageReceived += this.client.Dispatch;
		}

		public void Dispose()
		{
			this.client.socket.Dispose();
			this.server.socket.Dispose();
		}

		/// <summary>
		/// Builds a raw first frame: the type as a four-byte int from BitConverter, then the body.
		/// A body such as 10, 1, 'a' is protobuf field 1, length-delimited, one byte long.
		/// </summary>
		private static byte[] Frame(int type, params byte[] body)
		{
			return BitConverter.GetBytes(type).Concat(body).ToArray();
		}

		/// <summary>
		/// Queues x from the client and returns what the server's handler got.
		/// </summary>
		private (ProtoMQ.Message message, T obj) Exchange<T>(T x)
		{
			// Only the server's record is returned; the server's echoes pile up unread in
			// client.got.
			this.client.QueueMessage((dynamic)x);
			var (message, obj) = this.server.Next();
			return (message, Assert.IsType<T>(obj));
		}

		/// <summary>
		/// One theory case per MessageType value.
		/// </summary>
		public static IEnumerable<object[]> Contracts => Enum.GetValues<MessageType>().Select(type => new object[] { type });

		[Theory]
		[MemberData(nameof(Contracts))]
		public void EachContractReachesItsHandlerAndTheReplyReturnsToItsSender(MessageType type)
		{
			// Finds the contract class named exactly like the enum member; Single fails the case
			// if there is none or more than one.
			Type contract = typeof(Implementation).Assembly.GetTypes().Single(t => t.Name == type.ToString());
			this.client.QueueMessage((dynamic)Activator.CreateInstance(contract));
			var sent = this.server.Next();
			Assert.IsType(contract, sent.obj);
			// Data[0] holds only the payload, because the router's ProtoNetwork pops the sender
			// identity into Address, so its first four bytes are the type header.
			Assert.Equal((int)type, BitConverter.ToInt32(sent.message.Data[0], 0));
			// The server answers through SendMessage, then QueueMessage; both reuse the address.
			for (int i = 0; i < 2; i++) {
				var reply = this.client.Next();
				Assert.IsType(contract, reply.obj);
				// Both replies must match the sent frame byte for byte, so decoding and
				// re-encoding a default contract changes nothing.
				Assert.Equal(sent.message.Data[0], reply.message.Data[0]);
			}
		}

		[Fact]
		public void DispatchDropsShortPayloadsAndUnknownTypesAndReadsOnlyTheFirstFrame()
		{
			Peer peer = new Peer();
			// This peer has no network and echo off, so Dispatch is called directly. Payloads of
			// zero to three bytes cannot hold the four-byte header; the test expects the last two
			// type values to be unknown, even though one of them carries a valid string body.
			foreach (byte[] payload in new[] { new byte[0], new byte[1], new byte[2], new byte[3], Frame(0), Frame(21, 10, 1, (byte)'x') })
				peer.Dispatch(new ProtoMQ.Message(payload, null));
			Assert.Empty(peer.got);

			ProtoMQ.Message message = new ProtoMQ.Message(Frame((int)MessageType.TriggerSingleEvent, 10, 1, (byte)'a'), null);
			message.Data.Add(Frame((int)MessageType.TriggerStringEvent, 10, 1, (byte)'b'));
			peer.Dispatch(message);
			// Single shows the second frame, a TriggerStringEvent, was never dispatched.
			var single = Assert.IsType<TriggerSingleEvent>(Assert.Single(peer.got).obj);
			Assert.Equal("a", single.eventName);
		}

		[Fact]
		public void ContractsKeepTheirWireRules()
		{
			// Field 5, "kept", which Register does not declare, goes back out in the server's replies.
			byte[] undeclared = Frame((int)MessageType.Register, 42, 4, (byte)'k', (byte)'e', (byte)'p', (byte)'t');
			// Sent through the network directly, bypassing any contract, so the extra field
			// reaches the server as raw bytes.
			this.client.socket.QueueMessage(new ProtoMQ.Message(undeclared, null));
			Assert.IsType<Register>(this.server.Next().obj);
			// Only the first echo is checked; xUnit builds a new instance per test, so the second
			// never reaches another test.
			Assert.Equal(undeclared, this.client.Next().message.Data[0]);

			// Floats are four fixed bytes: header 4, eventName 3, rect 2 + 4 x (1 + 4).
			var rect = Exchange(new TriggerRectEvent { eventName = "r", rect = new RectData { X = 1.5f, Y = -2.25f, Width = 3e10f, Height = 0.1f } });
			Assert.Equal(29, rect.message.Data[0].Length);
			Assert.Equal((1.5f, -2.25f, 3e10f, 0.1f), (rect.obj.rect.X, rect.obj.rect.Y, rect.obj.rect.Width, rect.obj.rect.Height));
			var fixedFloat = Exchange(new TriggerFloatEvent { eventName = "f", value = 1 });
			// 4 header + 3 for "f" + 5 for the tag and four float bytes = 12.
			Assert.Equal(12, fixedFloat.message.Data[0].Length);
			Assert.Equal(1, fixedFloat.obj.value);

			TriggerStringArrayEvent strings = new TriggerStringArrayEvent { eventName = "s" };
			strings.arg.AddRange(new[] { "b", "a", "c" });
			// Order must survive the round trip, not just membership.
			Assert.Equal(new[] { "b", "a", "c" }, Exchange(strings).obj.arg);
			var boolean = Exchange(new TriggerBoolEvent { eventName = "b", value = true });
			Assert.True(boolean.obj.value);

			// Defaults leave only the header on the wire and read back as defaults.
			var emptyString = Exchange(new TriggerStringEvent());
			Assert.Equal(("", ""), (emptyString.obj.eventName, emptyString.obj.arg));
			var zero = Exchange(new TriggerFloatEvent());
			var no = Exchange(new TriggerBoolEvent());
			var emptyList = Exchange(new TriggerEventArray());
			Assert.Empty(emptyList.obj.arg);
			// Four bytes means only the type header went out: default fields are omitted.
			Assert.All(new[] { emptyString.message, zero.message, no.message, emptyList.message }, message => Assert.Equal(4, message.Data[0].Length));
			Assert.Equal((0f, false), (zero.obj.value, no.obj.value));

			// An unset message field reads back null, while an empty one set explicitly still
			// arrives as an object.
			Assert.Null(Exchange(new TriggerEvent { eventName = "e" }).obj.arg);
			Assert.NotNull(Exchange(new TriggerEvent { eventName = "e", arg = new VoiceUserEventData() }).obj.arg);
		}
	}
}
