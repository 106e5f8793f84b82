/*
 * Converts between typed protobuf-net messages and byte payloads carried by a
 * ProtoMQ.ProtoNetwork. On the way out, each SendMessage or QueueMessage overload builds a frame
 * and hands it to the socket field in a new ProtoMQ.Message, addressed to an optional earlier
 * message's Address. The frame is a 4-byte MessageType tag from BitConverter followed by the
 * serialized body. On the way in, Dispatch(Message) reads the tag from the first data frame and
 * wraps the rest in a stream. Dispatch(message, stream, type) then deserializes the matching type
 * and calls its virtual On* hook. Both directions must agree on the tag values, and socket must be
 * set before anything is sent.
 */
#region Using Directives

using System;
using System.IO;

using ProtoBuf;

#endregion

namespace NorsaRex.ClientAPI
{
	/// <summary>
	/// Subclass it and override the On* hooks for the message types you handle; every hook here is
	/// empty, so other types are deserialized and then dropped. Adding a message type needs five
	/// pieces that use the same tag: a MessageType value, a case in the stream Dispatch, an On*
	/// hook, and a SendMessage and QueueMessage overload.
	/// </summary>
	public class Implementation {
		#region Fields

		/// <summary>
		/// Stays null until a caller assigns it. Every SendMessage and QueueMessage overload
		/// dereferences it, so calling one first throws NullReferenceException. Both Dispatch
		/// methods never read it, so receiving works without it.
		/// </summary>
		public ProtoMQ.ProtoNetwork socket = null;
		#endregion

		#region Methods

		/// <summary>
		/// Sealed, so no subclass can change equality. It delegates to object's reference equality,
		/// so two instances are equal only when they are the same object.
		/// </summary>
		public sealed override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// Sealed together with Equals and also delegating to object, which keeps hash codes
		/// consistent with reference equality.
		/// </summary>
		public sealed override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion
		
		/// <summary>
		/// The stream must start right after the 4-byte tag and end where the body ends, because
		/// each Deserialize call reads to the end of the stream. The received message is passed
		/// through unchanged so a hook can reply to its Address.
		/// </summary>
		public void Dispatch(ProtoMQ.Message message, Stream data, MessageType type)
		{
			switch (type) {
				// Case order does not matter in C#. Any tag without a case below lands here and is
				// ignored, with no deserialization and no callback.
				default:
					break;
				// Each case body sits in its own braces so the local name obj can be declared
				// again with a different type in every case.
				case MessageType.Register: {
						// Reads the whole remaining stream as a Register. If the bytes are not a
						// valid Register, protobuf-net throws here, and the exception reaches
						// whoever called Dispatch.
						Register obj = Serializer.Deserialize<Register>(data);
						this.OnRegister(message, obj);
					}
					break;
				case MessageType.DebugMessage: {
						DebugMessage obj = Serializer.Deserialize<DebugMessage>(data);
						this.OnDebugMessage(message, obj);
					}
					break;
				case MessageType.Disconnect: {
						Disconnect obj = Serializer.Deserialize<Disconnect>(data);
						this.OnDisconnect(message, obj);
					}
					break;
				case MessageType.RequestEvent: {
						RequestEvent obj = Serializer.Deserialize<RequestEvent>(data);
						this.OnRequestEvent(message, obj);
					}
					break;
				case MessageType.SendCommand: {
						SendCommand obj = Serializer.Deserialize<SendCommand>(data);
						this.OnSendCommand(message, obj);
					}
					break;
				case MessageType.SendFileSystemEvent: {
						SendFileSystemEvent obj = Serializer.Deserialize<SendFileSystemEvent>(data);
						this.OnSendFileSystemEvent(message, obj);
					}
					break;
				case MessageType.SendAutoMatchEvent: {
						SendAutoMatchEvent obj = Serializer.Deserialize<SendAutoMatchEvent>(data);
						this.OnSendAutoMatchEvent(message, obj);
					}
					break;
				case MessageType.AutoMatchUserResponse: {
						AutoMatchUserResponse obj = Serializer.Deserialize<AutoMatchUserResponse>(data);
						this.OnAutoMatchUserResponse(message, obj);
					}
					break;
				case MessageType.SendGameFriendsList: {
						SendGameFriendsList obj = Serializer.Deserialize<SendGameFriendsList>(data);
						this.OnSendGameFriendsList(message, obj);
					}
					break;
				case MessageType.SendError: {
						SendError obj = Serializer.Deserialize<SendError>(data);
						this.OnSendError(message, obj);
					}
					break;
				case MessageType.SendUserCommand: {
						SendUserCommand obj = Serializer.Deserialize<SendUserCommand>(data);
						this.OnSendUserCommand(message, obj);
					}
					break;
				case MessageType.TriggerAutoMatchEvent: {
						TriggerAutoMatchEvent obj = Serializer.Deserialize<TriggerAutoMatchEvent>(data);
						this.OnTriggerAutoMatchEvent(message, obj);
					}
					break;
				case MessageType.TriggerEvent: {
						TriggerEvent obj = Serializer.Deserialize<TriggerEvent>(data);
						this.OnTriggerEvent(message, obj);
					}
					break;
				case MessageType.TriggerEventArray: {
						TriggerEventArray obj = Serializer.Deserialize<TriggerEventArray>(data);
						this.OnTriggerEventArray(message, obj);
					}
					break;
				case MessageType.TriggerSingleEvent: {
						TriggerSingleEvent obj = Serializer.Deserialize<TriggerSingleEvent>(data);
						this.OnTriggerSingleEvent(message, obj);
					}
					break;
				case MessageType.TriggerStringEvent: {
						TriggerStringEvent obj = Serializer.Deserialize<TriggerStringEvent>(data);
						this.OnTriggerStringEvent(message, obj);
					}
					break;
				case MessageType.TriggerStringArrayEvent: {
						TriggerStringArrayEvent obj = Serializer.Deserialize<TriggerStringArrayEvent>(data);
						this.OnTriggerStringArrayEvent(message, obj);
					}
					break;
				case MessageType.TriggerRectEvent: {
						TriggerRectEvent obj = Serializer.Deserialize<TriggerRectEvent>(data);
						this.OnTriggerRectEvent(message, obj);
					}
					break;
				case MessageType.TriggerFloatEvent: {
						TriggerFloatEvent obj = Serializer.Deserialize<TriggerFloatEvent>(data);
						this.OnTriggerFloatEvent(message, obj);
					}
					break;
				case MessageType.TriggerBoolEvent: {
						TriggerBoolEvent obj = Serializer.Deserialize<TriggerBoolEvent>(data);
						this.OnTriggerBoolEvent(message, obj);
					}
					break;
			}
		}

		/// <summary>
		/// Entry point for raw network messages: it only parses the frame and delegates to the
		/// stream overload. Only Data[0] is examined; any further frames in the message are not
		/// read.
		/// </summary>
		public void Dispatch(ProtoMQ.Message message)
		{
			byte[] payload = message.Data[0];
			if (payload.Length == 0) return;
			// A payload shorter than 4 bytes cannot hold a full tag, so it is dropped without any
			// callback.
			if (payload.Length < 4) return;
			// BitConverter uses the machine's byte order, and so does BitConverter.GetBytes in the
			// send methods. Frames therefore decode correctly only between machines of the same
			// endianness. For example, on a little-endian machine the bytes 05 00 00 00 give 5.
			int msgtype = BitConverter.ToInt32(payload, 0);
			// Wraps the existing array starting at index 4 with length Length - 4, so the body is
			// not copied. For a 10-byte payload the stream covers indexes 4 to 9, six bytes in
			// all. A payload of exactly 4 bytes gives an empty body stream.
			MemoryStream stream = new MemoryStream(payload, 4, payload.Length - 4);
			// Casting an int to an enum does no range check, so an undefined tag value still gets
			// here and is then ignored by the default case.
			this.Dispatch(message, stream, (MessageType)msgtype);
		}

		/// <summary>
		/// Called by the Register case of Dispatch after the body is deserialized. The base version
		/// does nothing.
		/// </summary>
		public virtual void OnRegister(ProtoMQ.Message message, Register register) { }
		/// <summary>
		/// Builds a Register frame and sends it through the socket's SendMessage. If message is
		/// given, the new frame carries message.Address, which is how a hook replies to the sender.
		/// If message is omitted, the address is null.
		/// </summary>
		public void SendMessage(Register register, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				// GetBytes on an Int32 always returns 4 bytes, which matches the fixed 4-byte tag
				// that Dispatch strips. The tag must be written before the body, because Dispatch
				// reads the tag from offset 0.
				stream.Write(BitConverter.GetBytes((Int32)MessageType.Register), 0, 4);
				// Appends the protobuf body at position 4 with no length prefix. The receiver
				// treats everything after the tag as the body.
				Serializer.Serialize<Register>(stream, register);
				// ToArray copies the written bytes into a new array, so buffer is still valid
				// after the using block disposes the stream.
				byte[] buffer = stream.ToArray();
				// The address is read only from the optional message. Nothing else about the
				// original message is copied into the new one.
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		/// <summary>
		/// Produces exactly the same bytes and address as SendMessage(Register). The only
		/// difference is that the frame goes to socket.QueueMessage instead of socket.SendMessage.
		/// </summary>
		public void QueueMessage(Register register, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.Register), 0, 4);
                Serializer.Serialize<Register>(stream, register);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Reached from the DebugMessage case of Dispatch. Passing its message argument to any
		/// SendMessage overload sends the reply to the same Address.
		/// </summary>
		public virtual void OnDebugMessage(ProtoMQ.Message message, DebugMessage debugMessage) { }
		public void SendMessage(DebugMessage debugMessage, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				// This tag must match the DebugMessage case in Dispatch; otherwise the receiving
				// side would deserialize the body as the wrong type.
				stream.Write(BitConverter.GetBytes((Int32)MessageType.DebugMessage), 0, 4);
				Serializer.Serialize<DebugMessage>(stream, debugMessage);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(DebugMessage debugMessage, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.DebugMessage), 0, 4);
                Serializer.Serialize<DebugMessage>(stream, debugMessage);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// The base version does nothing on a received Disconnect. Any change to connection state
		/// has to happen in an override.
		/// </summary>
		public virtual void OnDisconnect(ProtoMQ.Message message, Disconnect disconnect) { }
		public void SendMessage(Disconnect disconnect, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				// Tag and body are written to one stream, so the frame is a single contiguous byte
				// array.
				stream.Write(BitConverter.GetBytes((Int32)MessageType.Disconnect), 0, 4);
				Serializer.Serialize<Disconnect>(stream, disconnect);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(Disconnect disconnect, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.Disconnect), 0, 4);
                Serializer.Serialize<Disconnect>(stream, disconnect);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Invoked for incoming RequestEvent frames. Overrides run on whatever thread calls
		/// Dispatch, because the class does no thread switching of its own.
		/// </summary>
		public virtual void OnRequestEvent(ProtoMQ.Message message, RequestEvent requestEvent) { }
		public void SendMessage(RequestEvent requestEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				// Switching the tag in this overload to another MessageType would make the
				// receiver call a different hook with a mismatched body.
				stream.Write(BitConverter.GetBytes((Int32)MessageType.RequestEvent), 0, 4);
				Serializer.Serialize<RequestEvent>(stream, requestEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(RequestEvent requestEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.RequestEvent), 0, 4);
                Serializer.Serialize<RequestEvent>(stream, requestEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for SendCommand frames. Its name comes from the message type, and it is called only
		/// when such a frame is received.
		/// </summary>
		public virtual void OnSendCommand(ProtoMQ.Message message, SendCommand sendCommand) { }
		public void SendMessage(SendCommand sendCommand, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendCommand), 0, 4);
				Serializer.Serialize<SendCommand>(stream, sendCommand);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(SendCommand sendCommand, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendCommand), 0, 4);
                Serializer.Serialize<SendCommand>(stream, sendCommand);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for incoming SendFileSystemEvent frames. Dispatch passes the deserialized body and
		/// the original envelope.
		/// </summary>
		public virtual void OnSendFileSystemEvent(ProtoMQ.Message message, SendFileSystemEvent sendFileSystemEvent) { }
		public void SendMessage(SendFileSystemEvent sendFileSystemEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendFileSystemEvent), 0, 4);
				Serializer.Serialize<SendFileSystemEvent>(stream, sendFileSystemEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(SendFileSystemEvent sendFileSystemEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendFileSystemEvent), 0, 4);
                Serializer.Serialize<SendFileSystemEvent>(stream, sendFileSystemEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Called from the SendAutoMatchEvent case. Returning from the hook ends the Dispatch call.
		/// </summary>
		public virtual void OnSendAutoMatchEvent(ProtoMQ.Message message, SendAutoMatchEvent sendAutoMatchEvent) { }
		public void SendMessage(SendAutoMatchEvent sendAutoMatchEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendAutoMatchEvent), 0, 4);
				Serializer.Serialize<SendAutoMatchEvent>(stream, sendAutoMatchEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(SendAutoMatchEvent sendAutoMatchEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendAutoMatchEvent), 0, 4);
                Serializer.Serialize<SendAutoMatchEvent>(stream, sendAutoMatchEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Called once per received AutoMatchUserResponse frame. An override can reply by passing
		/// message to a SendMessage or QueueMessage overload.
		/// </summary>
		public virtual void OnAutoMatchUserResponse(ProtoMQ.Message message, AutoMatchUserResponse autoMatchUserResponse) { }
		public void SendMessage(AutoMatchUserResponse autoMatchUserResponse, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				// The Int32 cast pins the tag's width to 4 bytes, whatever the enum's underlying
				// type.
				stream.Write(BitConverter.GetBytes((Int32)MessageType.AutoMatchUserResponse), 0, 4);
				Serializer.Serialize<AutoMatchUserResponse>(stream, autoMatchUserResponse);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(AutoMatchUserResponse autoMatchUserResponse, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.AutoMatchUserResponse), 0, 4);
                Serializer.Serialize<AutoMatchUserResponse>(stream, autoMatchUserResponse);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for SendGameFriendsList frames, called with the body deserialized from the bytes
		/// after the tag.
		/// </summary>
		public virtual void OnSendGameFriendsList(ProtoMQ.Message message, SendGameFriendsList sendGameFriendsList) { }
		public void SendMessage(SendGameFriendsList sendGameFriendsList, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendGameFriendsList), 0, 4);
				Serializer.Serialize<SendGameFriendsList>(stream, sendGameFriendsList);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(SendGameFriendsList sendGameFriendsList, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendGameFriendsList), 0, 4);
                Serializer.Serialize<SendGameFriendsList>(stream, sendGameFriendsList);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Receives SendError frames. An exception thrown in an override propagates out through
		/// both Dispatch methods.
		/// </summary>
		public virtual void OnSendError(ProtoMQ.Message message, SendError sendError) { }
		public void SendMessage(SendError sendError, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendError), 0, 4);
				Serializer.Serialize<SendError>(stream, sendError);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(SendError sendError, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendError), 0, 4);
                Serializer.Serialize<SendError>(stream, sendError);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for incoming SendUserCommand frames. The base version does nothing.
		/// </summary>
		public virtual void OnSendUserCommand(ProtoMQ.Message message, SendUserCommand sendUserCommand) { }
		public void SendMessage(SendUserCommand sendUserCommand, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendUserCommand), 0, 4);
				Serializer.Serialize<SendUserCommand>(stream, sendUserCommand);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(SendUserCommand sendUserCommand, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.SendUserCommand), 0, 4);
                Serializer.Serialize<SendUserCommand>(stream, sendUserCommand);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for TriggerAutoMatchEvent frames, reached through its own case in Dispatch.
		/// </summary>
		public virtual void OnTriggerAutoMatchEvent(ProtoMQ.Message message, TriggerAutoMatchEvent triggerAutoMatchEvent) { }
		public void SendMessage(TriggerAutoMatchEvent triggerAutoMatchEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerAutoMatchEvent), 0, 4);
				Serializer.Serialize<TriggerAutoMatchEvent>(stream, triggerAutoMatchEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerAutoMatchEvent triggerAutoMatchEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerAutoMatchEvent), 0, 4);
                Serializer.Serialize<TriggerAutoMatchEvent>(stream, triggerAutoMatchEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for single TriggerEvent frames; frames sent as TriggerEventArray use their own tag
		/// and go to OnTriggerEventArray instead.
		/// </summary>
		public virtual void OnTriggerEvent(ProtoMQ.Message message, TriggerEvent triggerEvent) { }
		public void SendMessage(TriggerEvent triggerEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerEvent), 0, 4);
				Serializer.Serialize<TriggerEvent>(stream, triggerEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerEvent triggerEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerEvent), 0, 4);
                Serializer.Serialize<TriggerEvent>(stream, triggerEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Receives a whole TriggerEventArray as one deserialized object in a single call, not one
		/// call per element.
		/// </summary>
		public virtual void OnTriggerEventArray(ProtoMQ.Message message, TriggerEventArray triggerEventArray) { }
		public void SendMessage(TriggerEventArray triggerEventArray, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerEventArray), 0, 4);
				Serializer.Serialize<TriggerEventArray>(stream, triggerEventArray);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerEventArray triggerEventArray, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerEventArray), 0, 4);
                Serializer.Serialize<TriggerEventArray>(stream, triggerEventArray);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for TriggerSingleEvent frames, with the same envelope-plus-body signature as every
		/// other hook.
		/// </summary>
		public virtual void OnTriggerSingleEvent(ProtoMQ.Message message, TriggerSingleEvent triggerSingleEvent) { }
		public void SendMessage(TriggerSingleEvent triggerSingleEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerSingleEvent), 0, 4);
				Serializer.Serialize<TriggerSingleEvent>(stream, triggerSingleEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerSingleEvent triggerSingleEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerSingleEvent), 0, 4);
                Serializer.Serialize<TriggerSingleEvent>(stream, triggerSingleEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for TriggerStringEvent frames. The base version does nothing.
		/// </summary>
		public virtual void OnTriggerStringEvent(ProtoMQ.Message message, TriggerStringEvent triggerStringEvent) { }
		public void SendMessage(TriggerStringEvent triggerStringEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerStringEvent), 0, 4);
				Serializer.Serialize<TriggerStringEvent>(stream, triggerStringEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerStringEvent triggerStringEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerStringEvent), 0, 4);
                Serializer.Serialize<TriggerStringEvent>(stream, triggerStringEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for TriggerStringArrayEvent frames, called after Dispatch deserializes the body.
		/// </summary>
		public virtual void OnTriggerStringArrayEvent(ProtoMQ.Message message, TriggerStringArrayEvent triggerStringArrayEvent) { }
		public void SendMessage(TriggerStringArrayEvent triggerStringArrayEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerStringArrayEvent), 0, 4);
				Serializer.Serialize<TriggerStringArrayEvent>(stream, triggerStringArrayEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerStringArrayEvent triggerStringArrayEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerStringArrayEvent), 0, 4);
                Serializer.Serialize<TriggerStringArrayEvent>(stream, triggerStringArrayEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for TriggerRectEvent frames. The message argument carries the sender's Address for
		/// replies.
		/// </summary>
		public virtual void OnTriggerRectEvent(ProtoMQ.Message message, TriggerRectEvent triggerRectEvent) { }
		public void SendMessage(TriggerRectEvent triggerRectEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerRectEvent), 0, 4);
				Serializer.Serialize<TriggerRectEvent>(stream, triggerRectEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerRectEvent triggerRectEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerRectEvent), 0, 4);
                Serializer.Serialize<TriggerRectEvent>(stream, triggerRectEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Hook for TriggerFloatEvent frames, reached through the TriggerFloatEvent case in
		/// Dispatch.
		/// </summary>
		public virtual void OnTriggerFloatEvent(ProtoMQ.Message message, TriggerFloatEvent triggerFloatEvent) { }
		public void SendMessage(TriggerFloatEvent triggerFloatEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerFloatEvent), 0, 4);
				Serializer.Serialize<TriggerFloatEvent>(stream, triggerFloatEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		public void QueueMessage(TriggerFloatEvent triggerFloatEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerFloatEvent), 0, 4);
                Serializer.Serialize<TriggerFloatEvent>(stream, triggerFloatEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
		/// <summary>
		/// Last hook. Its tag is the last case in the Dispatch switch, so new message types follow
		/// the same pattern after this point.
		/// </summary>
		public virtual void OnTriggerBoolEvent(ProtoMQ.Message message, TriggerBoolEvent triggerBoolEvent) { }
		public void SendMessage(TriggerBoolEvent triggerBoolEvent, ProtoMQ.Message message = null)
		{
			using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerBoolEvent), 0, 4);
				Serializer.Serialize<TriggerBoolEvent>(stream, triggerBoolEvent);
				byte[] buffer = stream.ToArray();
				this.socket.SendMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
			}
		}
		/// <summary>
		/// Like every QueueMessage overload, this matches its SendMessage counterpart byte for byte
		/// and differs only in handing the frame to socket.QueueMessage.
		/// </summary>
		public void QueueMessage(TriggerBoolEvent triggerBoolEvent, ProtoMQ.Message message = null)
		{
            using (MemoryStream stream = new MemoryStream()) {
				stream.Write(BitConverter.GetBytes((Int32)MessageType.TriggerBoolEvent), 0, 4);
                Serializer.Serialize<TriggerBoolEvent>(stream, triggerBoolEvent);
                byte[] buffer = stream.ToArray();
                this.socket.QueueMessage(new ProtoMQ.Message(buffer, message == null ? null : message.Address));
            }
		}
	}
}
