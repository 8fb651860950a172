/*
 * Defines proto_VSync, a protobuf message with one optional proto_Timestamp field at field number
 * 100, and VSyncReflection, which builds the descriptor that protobuf uses for reflection and JSON
 * formatting. The registry maps ABI_MESSAGE_VSYNC to proto_VSync.Parser. That parser creates an
 * empty instance and fills it through MergeFrom(CodedInputStream). WriteTo and CalculateSize must
 * agree byte for byte, because the factory sizes frames with CalculateSize before writing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IXVEVO.Cylaria.Messaging.Protobuf {

/// <summary>Holder for reflection information generated from VSync.proto</summary>
public static class VSyncReflection {

  #region Descriptor
  /// <summary>File descriptor for VSync.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set once by the static constructor, which runs before the first access to any static member.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static VSyncReflection() {
    // An embedded serialized file descriptor, parsed by FromGeneratedCode below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "CgtWU3luYy5wcm90bxIPSFAuT21uaWNlcHQuQWJpGg9UaW1lc3RhbXAucHJv",
      "dG8iQgoLcHJvdG9fVlN5bmMSMwoJdGltZXN0YW1wGGQgASgLMiAuSFAuT21u",
      "aWNlcHQuQWJpLnByb3RvX1RpbWVzdGFtcEIhqgIeSFAuT21uaWNlcHQuTWVz",
      "c2FnaW5nLlByb3RvYnVmYgZwcm90bzM="));
    // TimestampReflection.Descriptor is passed as a dependency because the timestamp field's type
    // is defined in that file. The CLR type info ties proto_VSync and its parser to the property
    // name Timestamp.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::IXVEVO.Cylaria.Messaging.Protobuf.TimestampReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_VSync), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_VSync.Parser, new[]{ "Timestamp" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
/// VSync message
/// </summary>
public sealed partial class proto_VSync : pb::IMessage<proto_VSync> {
  private static readonly pb::MessageParser<proto_VSync> _parser = new pb::MessageParser<proto_VSync>(() => new proto_VSync());
  /// <summary>
  /// Holds fields whose tags this type does not recognise, so they survive a parse-then-write round
  /// trip and count toward CalculateSize.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<proto_VSync> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::IXVEVO.Cylaria.Messaging.Protobuf.VSyncReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_VSync() {
    // OnConstruction is a partial method, so the call does nothing unless another part of the
    // class implements it.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_VSync(proto_VSync other) : this() {
    // Makes a deep copy: the nested timestamp is cloned rather than shared.
    timestamp_ = other.timestamp_ != null ? other.timestamp_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_VSync Clone() {
    return new proto_VSync(this);
  }

  /// <summary>Field number for the "timestamp" field.</summary>
  public const int TimestampFieldNumber = 100;
  /// <summary>
  /// Null means the field is absent, and WriteTo and CalculateSize then skip it entirely.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp timestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as proto_VSync);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(proto_VSync other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Timestamp, other.Timestamp)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (timestamp_ != null) hash ^= Timestamp.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (timestamp_ != null) {
      // The tag for field 100 with wire type 2 (length-delimited) is (100 << 3) | 2 = 802,
      // varint-encoded as the bytes 162, 6.
      output.WriteRawTag(162, 6);
      output.WriteMessage(Timestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (timestamp_ != null) {
      // Counts 2 bytes for that tag, plus the nested message's length prefix and body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Timestamp);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(proto_VSync other) {
    if (other == null) {
      return;
    }
    // Merging into an existing timestamp combines the two messages' fields instead of replacing
    // the whole sub-message.
    if (other.timestamp_ != null) {
      if (timestamp_ == null) {
        Timestamp = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp();
      }
      Timestamp.MergeFrom(other.Timestamp);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are kept rather than discarded.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // 802 is the same field-100 tag read back as a single number. A repeated occurrence merges
        // into the timestamp already read.
        case 802: {
          if (timestamp_ == null) {
            Timestamp = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp();
          }
          input.ReadMessage(Timestamp);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
