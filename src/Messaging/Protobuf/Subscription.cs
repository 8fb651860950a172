/*
 * Defines two protocol buffer message classes: proto_Subscription holds a numeric message type, an
 * optional nested proto_SensorInfo and two strings, and proto_SubscriptionList wraps a repeated
 * field of proto_Subscription entries. Each class writes itself with WriteTo and CalculateSize,
 * and reads itself through its static Parser or MergeFrom(CodedInputStream); each also supports
 * deep cloning, merging and value equality. Fields left at their default (zero, empty string, null
 * message) are left off the wire. Tags a class does not recognise are kept in _unknownFields and
 * written back out, so a read-then-write round trip keeps them. The list class reads and writes
 * its entries through a static codec built on proto_Subscription.Parser.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IXVEVO.Cylaria.Messaging.Protobuf {

#region Messages
/// <summary>
/// A subscription message whose four fields are numbered 1 to 4; every field number is below 16, so
/// each tag fits in a single byte.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class proto_Subscription : pb::IMessage<proto_Subscription>
    , pb::IDeepCloneable<proto_Subscription>
    , global::System.IEquatable<proto_Subscription>
{
  /// <summary>
  /// The parser creates an empty instance and then fills it through MergeFrom(CodedInputStream), so
  /// parsing and merging share one code path.
  /// </summary>
  private static readonly pb::MessageParser<proto_Subscription> _parser = new pb::MessageParser<proto_Subscription>(() => new proto_Subscription());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; every use below checks for null
  /// first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<proto_Subscription> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is this message's position among the message types of the Subscription file
    // descriptor; proto_SubscriptionList uses index 1.
    get { return global::IXVEVO.Cylaria.Messaging.Protobuf.SubscriptionReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_Subscription() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_Subscription(proto_Subscription other) : this() {
    messageType_ = other.messageType_;
    // The nested message gets its own copy through Clone rather than sharing the reference, so
    // editing the copy's SensorInfo leaves the source untouched; the strings are immutable and can
    // be shared.
    SensorInfo = other.sensorInfo_ != null ? other.SensorInfo.Clone() : null;
    sender_ = other.sender_;
    versionSemantic_ = other.versionSemantic_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_Subscription Clone() {
    return new proto_Subscription(this);
  }

  public const int MessageTypeFieldNumber = 1;
  /// <summary>
  /// A value of 0 counts as unset: WriteTo, CalculateSize and MergeFrom all skip it.
  /// </summary>
  private uint messageType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint MessageType {
    get { return messageType_; }
    set {
      messageType_ = value;
    }
  }

  public const int SensorInfoFieldNumber = 2;
  /// <summary>
  /// Null means the field is absent; a non-null but empty proto_SensorInfo is still written as a
  /// zero-length nested message.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SensorInfo sensorInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SensorInfo SensorInfo {
    get { return sensorInfo_; }
    set {
      sensorInfo_ = value;
    }
  }

  public const int SenderFieldNumber = 3;
  private string sender_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Sender {
    get { return sender_; }
    set {
      // CheckNotNull throws on null, so the string fields are never null, and the Length checks
      // elsewhere can rely on that.
      sender_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int VersionSemanticFieldNumber = 4;
  private string versionSemantic_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string VersionSemantic {
    get { return versionSemantic_; }
    set {
      versionSemantic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as proto_Subscription);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(proto_Subscription other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MessageType != other.MessageType) return false;
    // object.Equals treats two nulls as equal and a null against a non-null as unequal before
    // calling proto_SensorInfo.Equals.
    if (!object.Equals(SensorInfo, other.SensorInfo)) return false;
    if (Sender != other.Sender) return false;
    if (VersionSemantic != other.VersionSemantic) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Fields at their default value are left out of the XOR, matching the way defaults are skipped
    // on the wire.
    int hash = 1;
    if (MessageType != 0) hash ^= MessageType.GetHashCode();
    if (sensorInfo_ != null) hash ^= SensorInfo.GetHashCode();
    if (Sender.Length != 0) hash ^= Sender.GetHashCode();
    if (VersionSemantic.Length != 0) hash ^= VersionSemantic.GetHashCode();
    if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces a JSON rendering of the message for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (MessageType != 0) {
      // Tag 8 is (field 1 << 3) | 0, a varint; the value follows as a base-128 varint.
      output.WriteRawTag(8);
      output.WriteUInt32(MessageType);
    }
    if (sensorInfo_ != null) {
      // Tag 18 is (field 2 << 3) | 2, length-delimited; WriteMessage writes the nested message's
      // size and then its bytes.
      output.WriteRawTag(18);
      output.WriteMessage(SensorInfo);
    }
    if (Sender.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Sender);
    }
    if (VersionSemantic.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(VersionSemantic);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after the known fields, whatever order they arrived in.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (MessageType != 0) {
      // The leading 1 counts the one-byte tag; for example, MessageType 300 needs 2 varint bytes,
      // so this field adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MessageType);
    }
    if (sensorInfo_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SensorInfo);
    }
    if (Sender.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Sender);
    }
    if (VersionSemantic.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionSemantic);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(proto_Subscription other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge cannot reset a field back to 0 or an empty
    // string.
    if (other.MessageType != 0) {
      MessageType = other.MessageType;
    }
    if (other.sensorInfo_ != null) {
      if (sensorInfo_ == null) {
        // The nested message is merged field by field into an existing instance, not replaced; one
        // is created only if this side has none.
        SensorInfo = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SensorInfo();
      }
      SensorInfo.MergeFrom(other.SensorInfo);
    }
    if (other.Sender.Length != 0) {
      Sender = other.Sender;
    }
    if (other.VersionSemantic.Length != 0) {
      VersionSemantic = other.VersionSemantic;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; fields can arrive in any
    // order.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // MergeFieldFrom reads the whole unknown field, consuming its bytes so the next tag is
          // read from the right place.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If the same tag appears again, the later value wins.
          MessageType = input.ReadUInt32();
          break;
        }
        case 18: {
          // A repeated tag 18 merges into the SensorInfo read earlier instead of discarding it.
          if (sensorInfo_ == null) {
            SensorInfo = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SensorInfo();
          }
          input.ReadMessage(SensorInfo);
          break;
        }
        case 26: {
          Sender = input.ReadString();
          break;
        }
        case 34: {
          VersionSemantic = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// A message holding a single repeated field (number 1) of proto_Subscription entries.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class proto_SubscriptionList : pb::IMessage<proto_SubscriptionList>
    , pb::IDeepCloneable<proto_SubscriptionList>
    , global::System.IEquatable<proto_SubscriptionList>
{
  private static readonly pb::MessageParser<proto_SubscriptionList> _parser = new pb::MessageParser<proto_SubscriptionList>(() => new proto_SubscriptionList());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<proto_SubscriptionList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::IXVEVO.Cylaria.Messaging.Protobuf.SubscriptionReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_SubscriptionList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_SubscriptionList(proto_SubscriptionList other) : this() {
    subscriptions_ = other.subscriptions_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_SubscriptionList Clone() {
    return new proto_SubscriptionList(this);
  }

  public const int SubscriptionsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (field 1 &lt;&lt; 3) | 2; each entry is written as its own length-delimited record
  /// with this tag, and read back through proto_Subscription.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription> _repeated_subscriptions_codec
      = pb::FieldCodec.ForMessage(10, global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription.Parser);
  /// <summary>
  /// Readonly and created up front, so Subscriptions is never null; callers change its contents but
  /// cannot replace the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription> subscriptions_ = new pbc::RepeatedField<global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription> Subscriptions {
    get { return subscriptions_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as proto_SubscriptionList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(proto_SubscriptionList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares the entries in order, so the same subscriptions in a
    // different order are not equal.
    if(!subscriptions_.Equals(other.subscriptions_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always included, even when it is empty.
    hash ^= subscriptions_.GetHashCode();
    if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes nothing; otherwise one tagged record is written per entry.
    subscriptions_.WriteTo(output, _repeated_subscriptions_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += subscriptions_.CalculateSize(_repeated_subscriptions_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(proto_SubscriptionList other) {
    if (other == null) {
      return;
    }
    // Merging appends the other message's entries to this one's; it does not replace or
    // deduplicate them.
    subscriptions_.Add(other.subscriptions_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each tag 10 record adds one parsed proto_Subscription to the end of the list.
          subscriptions_.AddEntriesFrom(input, _repeated_subscriptions_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
