/*
 * Defines protobuf-net wire contracts for a client messaging API. A MessageType enum numbers each
 * kind of message, a set of trigger messages pair an event name with at most one typed argument,
 * and several message and payload classes declare no fields of their own. Every class implements
 * IExtensible, and its private extensionObject receives any field the class does not declare, so
 * that data survives a read followed by a write. The types hold no logic and share no state. The
 * serializer builds and fills them through their properties, using the member numbers, defaults
 * and data formats given in the attributes.
 */
using System;
using NorsaRex.ClientAPI;
using NorsaRex.ClientAPI.Events;

namespace NorsaRex {
    /// <summary>
    /// Names an event and carries at most one VoiceUserEventData argument: member 1 is the name and
    /// member 2 is the nested argument message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerEvent")]
    public class TriggerEvent : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Starts null and is filled only by Extensible.GetExtensionObject. It holds fields whose
        /// numbers this class doesn't declare, so a message from a sender with more fields keeps
        /// them when re-serialized.
        /// </summary>
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Initialised to the same empty string the DefaultValue attribute names, so a name that
        /// was skipped on the wire reads back equal to what the sender had.
        /// </summary>
        private string _eventName = "";
        /// <summary>
        /// Member number 1, not the property name, identifies this field on the wire, so
        /// renumbering breaks existing peers while renaming does not. With IsRequired false and a
        /// default of "", an empty name is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Null means no argument. protobuf-net writes nothing for a null member, so the receiver
        /// sees null rather than an empty VoiceUserEventData.
        /// </summary>
        private VoiceUserEventData _arg = null;
        /// <summary>
        /// On a class-typed member, DataFormat.Default encodes the argument as a length-prefixed
        /// nested message under member number 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "arg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VoiceUserEventData arg {
            get { return _arg; }
            set { _arg = value; }
        }

        /// <summary>
        /// Explicit IExtensible hook called by the serializer. With createIfMissing false it can
        /// return null when no unknown fields were seen; with true it allocates the store into
        /// extensionObject through the ref argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same name field as TriggerEvent, but member 2 is repeated and carries zero or more
    /// VoiceUserEventData arguments in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerEventArray")]
    public class TriggerEventArray : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Readonly and created up front, so the list is never replaced and callers fill it with
        /// Add. The deserializer appends each received element to this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<VoiceUserEventData> _arg = new global::System.Collections.Generic.List<VoiceUserEventData>();
        /// <summary>
        /// Has no IsRequired or DefaultValue because a repeated member has no default. Each element
        /// goes out as its own member-2 entry, and an empty list writes no bytes for this member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = "arg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VoiceUserEventData> arg {
            get { return _arg; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries only an event name. An instance whose name is empty serializes to no known fields at
    /// all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerSingleEvent")]
    public class TriggerSingleEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs the event name with one string argument at member 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerStringEvent")]
    public class TriggerStringEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Defaults to the empty string, so an empty argument and an absent one look the same to
        /// the receiver: both read back as "".
        /// </summary>
        private string _arg = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "arg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string arg {
            get { return _arg; }
            set { _arg = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// String counterpart of TriggerEventArray: member 2 repeats once per string, in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerStringArrayEvent")]
    public class TriggerStringArrayEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Getter-only and created up front, so senders add strings to it and receivers read it
        /// without a null check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _arg = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = "arg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> arg {
            get { return _arg; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Rectangle payload of four floats numbered 1 to 4 as X, Y, Width and Height. The code sets no
    /// units or origin for them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RectData")]
    public class RectData : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private float _X = default(float);
        /// <summary>
        /// FixedSize writes each float as four little-endian bytes. Because the default is 0, a
        /// zero value is skipped: a rectangle at 0,0 with size 10 by 5 sends only Width and Height.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "X", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float X {
            get { return _X; }
            set { _X = value; }
        }

        private float _Y = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "Y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Y {
            get { return _Y; }
            set { _Y = value; }
        }

        private float _Width = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "Width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Width {
            get { return _Width; }
            set { _Width = value; }
        }

        private float _Height = default(float);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "Height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Height {
            get { return _Height; }
            set { _Height = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Event name plus an optional nested RectData at member 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerRectEvent")]
    public class TriggerRectEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Null when no rectangle is attached. A non-null RectData with all four values at zero is
        /// still written, as an empty nested message, and reads back as a RectData of zeros rather
        /// than null.
        /// </summary>
        private RectData _rect = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RectData rect {
            get { return _rect; }
            set { _rect = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Event name plus one float value at member 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerFloatEvent")]
    public class TriggerFloatEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Sent as four fixed bytes. Since 0 is the default and is omitted, a receiver cannot tell
        /// a sent 0 from an unset value.
        /// </summary>
        private float _value = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float value {
            get { return _value; }
            set { _value = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Event name plus one bool value at member 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerBoolEvent")]
    public class TriggerBoolEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        private string _eventName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string eventName {
            get { return _eventName; }
            set { _eventName = value; }
        }

        /// <summary>
        /// Encoded as a varint. false equals the default and is not written, while true goes out as
        /// 1.
        /// </summary>
        private bool _value = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool value {
            get { return _value; }
            set { _value = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}

namespace NorsaRex.ClientAPI {
    /// <summary>
    /// Numbers the kinds of message. The ProtoEnum Value is what goes on the wire, so each number
    /// must stay fixed once peers use it, while a name can change without affecting the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MessageType")]
    public enum MessageType {
        /// <summary>
        /// Values 1 to 12 share their names with the field-less contract classes declared below in
        /// this namespace.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "Register", Value = 1)]
        Register = 1,
        [global::ProtoBuf.ProtoEnum(Name = "DebugMessage", Value = 2)]
        DebugMessage = 2,
        [global::ProtoBuf.ProtoEnum(Name = "Disconnect", Value = 3)]
        Disconnect = 3,
        [global::ProtoBuf.ProtoEnum(Name = "RequestEvent", Value = 4)]
        RequestEvent = 4,
        [global::ProtoBuf.ProtoEnum(Name = "SendCommand", Value = 5)]
        SendCommand = 5,
        [global::ProtoBuf.ProtoEnum(Name = "SendFileSystemEvent", Value = 6)]
        SendFileSystemEvent = 6,
        [global::ProtoBuf.ProtoEnum(Name = "SendAutoMatchEvent", Value = 7)]
        SendAutoMatchEvent = 7,
        [global::ProtoBuf.ProtoEnum(Name = "AutoMatchUserResponse", Value = 8)]
        AutoMatchUserResponse = 8,
        [global::ProtoBuf.ProtoEnum(Name = "SendGameFriendsList", Value = 9)]
        SendGameFriendsList = 9,
        [global::ProtoBuf.ProtoEnum(Name = "SendError", Value = 10)]
        SendError = 10,
        [global::ProtoBuf.ProtoEnum(Name = "SendUserCommand", Value = 11)]
        SendUserCommand = 11,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerAutoMatchEvent", Value = 12)]
        TriggerAutoMatchEvent = 12,
        /// <summary>
        /// Values 13 to 20 line up one-to-one with the Trigger*Event contracts in the NorsaRex
        /// namespace; a new trigger payload type needs its own value here as well.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "TriggerEvent", Value = 13)]
        TriggerEvent = 13,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerEventArray", Value = 14)]
        TriggerEventArray = 14,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerSingleEvent", Value = 15)]
        TriggerSingleEvent = 15,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerStringEvent", Value = 16)]
        TriggerStringEvent = 16,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerStringArrayEvent", Value = 17)]
        TriggerStringArrayEvent = 17,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerRectEvent", Value = 18)]
        TriggerRectEvent = 18,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerFloatEvent", Value = 19)]
        TriggerFloatEvent = 19,
        [global::ProtoBuf.ProtoEnum(Name = "TriggerBoolEvent", Value = 20)]
        TriggerBoolEvent = 20
    }

    /// <summary>
    /// Declares no members, so on the wire it carries only the unknown fields its extension store
    /// kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Register")]
    public class Register : global::ProtoBuf.IExtensible {
        /// <summary>
        /// For a class with no declared members, every field received ends up in this store.
        /// </summary>
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An empty contract like Register; its serialized form holds no known fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "DebugMessage")]
    public class DebugMessage : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Disconnect")]
    public class Disconnect : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Also field-less, so typed code can read nothing from it beyond its type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RequestEvent")]
    public class RequestEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendCommand")]
    public class SendCommand : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendFileSystemEvent")]
    public class SendFileSystemEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendAutoMatchEvent")]
    public class SendAutoMatchEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AutoMatchUserResponse")]
    public class AutoMatchUserResponse : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendGameFriendsList")]
    public class SendGameFriendsList : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Any fields a peer sends with this message are kept only in the extension store, not in typed
    /// properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendError")]
    public class SendError : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendUserCommand")]
    public class SendUserCommand : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less contract that shares its name with MessageType value 12.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TriggerAutoMatchEvent")]
    public class TriggerAutoMatchEvent : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}

namespace NorsaRex.ClientAPI.Events {
    /// <summary>
    /// Payload used as the argument of TriggerEvent and as the elements of TriggerEventArray. It
    /// declares no members, so as a nested message it carries only what its extension store holds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "VoiceUserEventData")]
    public class VoiceUserEventData : global::ProtoBuf.IExtensible {
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Allocates the extension store only when the serializer passes createIfMissing as true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
