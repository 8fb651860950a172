/*
 * Describes the proto_SubscriptionAuth message and registers its descriptor. On first use,
 * SubscriptionAuthReflection builds the file descriptor from embedded bytes, linking it to the
 * SubscriptionResult descriptor it depends on, and proto_SubscriptionAuth reads its own descriptor
 * from there. The message carries four strings, an optional nested proto_SubscriptionResultList, a
 * status enum taken from proto_SubscriptionResult, and its own SubscriptionAuthType enum, which
 * names request and response kinds. Serialization, parsing, merging, cloning and equality follow
 * the same pattern as proto_Subscription: defaults are left off the wire, and unrecognised tags
 * are held in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IXVEVO.Cylaria.Messaging.Protobuf {

/// <summary>
/// Holds the file-level descriptor that gives reflection and JSON formatting access to
/// proto_SubscriptionAuth.
/// </summary>
public static class SubscriptionAuthReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set once by the static constructor, which runs before the first access to Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static SubscriptionAuthReflection() {
    // The embedded text is Base64; it is decoded to bytes and passed to
    // FileDescriptor.FromGeneratedCode below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZTdWJzY3JpcHRpb25BdXRoLnByb3RvEg9IUC5PbW5pY2VwdC5BYmkaGFN1",
          "YnNjcmlwdGlvblJlc3VsdC5wcm90byLBBAoWcHJvdG9fU3Vic2NyaXB0aW9u",
          "QXV0aBIUCgxjb25uZWN0aW9uSWQYASABKAkSGQoRY2xpZW50RXhlRmlsZVBh",
          "dGgYAiABKAkSFQoNY2xpZW50RXhlSGFzaBgDIAEoCRIaChJkaWdpdGFsQ2Vy",
          "dGlmaWNhdGUYBCABKAkSTQoWc3Vic2NyaXB0aW9uUmVzdWx0TGlzdBgFIAEo",
          "CzItLkhQLk9tbmljZXB0LkFiaS5wcm90b19TdWJzY3JpcHRpb25SZXN1bHRM",
          "aXN0ElAKBnN0YXR1cxgGIAEoDjJALkhQLk9tbmljZXB0LkFiaS5wcm90b19T",
          "dWJzY3JpcHRpb25SZXN1bHQuU3Vic2NyaXB0aW9uUmVzdWx0VHlwZRJKCgR0",
          "eXBlGAcgASgOMjwuSFAuT21uaWNlcHQuQWJpLnByb3RvX1N1YnNjcmlwdGlv",
          "bkF1dGguU3Vic2NyaXB0aW9uQXV0aFR5cGUi1QEKFFN1YnNjcmlwdGlvbkF1",
          "dGhUeXBlEgsKB1VOS05PV04QABIQCgxBVVRIX1JFUVVFU1QQARIRCg1BVVRI",
          "X1JFU1BPTlNFEAISEQoNUVVFUllfUkVRVUVTVBADEhIKDlFVRVJZX1JFU1BP",
          "TlNFEAQSEgoOREVMRVRFX1JFUVVFU1QQBRITCg9ERUxFVEVfUkVTUE9OU0UQ",
          "BhISCg5JTVBPUlRfUkVRVUVTVBAHEhMKD0lNUE9SVF9SRVNQT05TRRAIEhIK",
          "DlVQREFURV9SRVFVRVNUEAlCIaoCHkhQLk9tbmljZXB0Lk1lc3NhZ2luZy5Q",
          "cm90b2J1ZmIGcHJvdG8z"));
    // SubscriptionResultReflection.Descriptor is listed as a dependency, so that file's descriptor
    // is built first. The property-name array must follow field-number order, and the nested enum
    // type ties SubscriptionAuthType to the descriptor.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::IXVEVO.Cylaria.Messaging.Protobuf.SubscriptionResultReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionAuth), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionAuth.Parser, new[]{ "ConnectionId", "ClientExeFilePath", "ClientExeHash", "DigitalCertificate", "SubscriptionResultList", "Status", "Type" }, null, new[]{ typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionAuth.Types.SubscriptionAuthType) }, null, null)
        }));
  }
  #endregion

}

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class proto_SubscriptionAuth : pb::IMessage<proto_SubscriptionAuth>
    , pb::IDeepCloneable<proto_SubscriptionAuth>
    , global::System.IEquatable<proto_SubscriptionAuth>
{
  /// <summary>
  /// The parser creates an empty instance and fills it through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<proto_SubscriptionAuth> _parser = new pb::MessageParser<proto_SubscriptionAuth>(() => new proto_SubscriptionAuth());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<proto_SubscriptionAuth> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is this message's position in the SubscriptionAuth file descriptor, which declares
    // one message type.
    get { return global::IXVEVO.Cylaria.Messaging.Protobuf.SubscriptionAuthReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_SubscriptionAuth() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_SubscriptionAuth(proto_SubscriptionAuth other) : this() {
    connectionId_ = other.connectionId_;
    clientExeFilePath_ = other.clientExeFilePath_;
    clientExeHash_ = other.clientExeHash_;
    digitalCertificate_ = other.digitalCertificate_;
    // The nested result list gets its own copy through Clone, while the strings and enum values
    // are copied directly.
    SubscriptionResultList = other.subscriptionResultList_ != null ? other.SubscriptionResultList.Clone() : null;
    status_ = other.status_;
    type_ = other.type_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public proto_SubscriptionAuth Clone() {
    return new proto_SubscriptionAuth(this);
  }

  /// <summary>Field number for the "connectionId" field.</summary>
  public const int ConnectionIdFieldNumber = 1;
  private string connectionId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ConnectionId {
    get { return connectionId_; }
    set {
      // CheckNotNull throws on null, so none of the four string fields is ever null; the Length
      // checks in the serialization methods depend on this.
      connectionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "clientExeFilePath" field.</summary>
  public const int ClientExeFilePathFieldNumber = 2;
  private string clientExeFilePath_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ClientExeFilePath {
    get { return clientExeFilePath_; }
    set {
      clientExeFilePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "clientExeHash" field.</summary>
  public const int ClientExeHashFieldNumber = 3;
  private string clientExeHash_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ClientExeHash {
    get { return clientExeHash_; }
    set {
      clientExeHash_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "digitalCertificate" field.</summary>
  public const int DigitalCertificateFieldNumber = 4;
  private string digitalCertificate_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string DigitalCertificate {
    get { return digitalCertificate_; }
    set {
      digitalCertificate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "subscriptionResultList" field.</summary>
  public const int SubscriptionResultListFieldNumber = 5;
  /// <summary>
  /// Null means the field is absent. Once set, the field is written even if the list inside is
  /// empty.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResultList subscriptionResultList_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResultList SubscriptionResultList {
    get { return subscriptionResultList_; }
    set {
      subscriptionResultList_ = value;
    }
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 6;
  /// <summary>
  /// This enum type comes from proto_SubscriptionResult; 0 is treated as unset and is not written.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResult.Types.SubscriptionResultType status_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResult.Types.SubscriptionResultType Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 7;
  /// <summary>
  /// Defaults to 0 (Unknown), which is never written, so a message with Type Unknown reads back
  /// with the same value.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionAuth.Types.SubscriptionAuthType type_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionAuth.Types.SubscriptionAuthType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as proto_SubscriptionAuth);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(proto_SubscriptionAuth other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ConnectionId != other.ConnectionId) return false;
    if (ClientExeFilePath != other.ClientExeFilePath) return false;
    if (ClientExeHash != other.ClientExeHash) return false;
    if (DigitalCertificate != other.DigitalCertificate) return false;
    // object.Equals handles null on either side before comparing the nested lists by value.
    if (!object.Equals(SubscriptionResultList, other.SubscriptionResultList)) return false;
    if (Status != other.Status) return false;
    if (Type != other.Type) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (ConnectionId.Length != 0) hash ^= ConnectionId.GetHashCode();
    if (ClientExeFilePath.Length != 0) hash ^= ClientExeFilePath.GetHashCode();
    if (ClientExeHash.Length != 0) hash ^= ClientExeHash.GetHashCode();
    if (DigitalCertificate.Length != 0) hash ^= DigitalCertificate.GetHashCode();
    if (subscriptionResultList_ != null) hash ^= SubscriptionResultList.GetHashCode();
    // Enum fields join the hash only when they are not 0, in step with how they are serialized.
    if (Status != 0) hash ^= Status.GetHashCode();
    if (Type != 0) hash ^= Type.GetHashCode();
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
    if (ConnectionId.Length != 0) {
      // Tags 10, 18, 26 and 34 are fields 1 to 4 with wire type 2 (length-delimited), so each
      // string is written as its length followed by its UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(ConnectionId);
    }
    if (ClientExeFilePath.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(ClientExeFilePath);
    }
    if (ClientExeHash.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(ClientExeHash);
    }
    if (DigitalCertificate.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(DigitalCertificate);
    }
    if (subscriptionResultList_ != null) {
      // Tag 42 is (field 5 << 3) | 2; the nested list is written as a length prefix followed by
      // its bytes.
      output.WriteRawTag(42);
      output.WriteMessage(SubscriptionResultList);
    }
    if (Status != 0) {
      // Tag 48 is (field 6 << 3) | 0; the enum is written as a varint of its integer value, for
      // example 2 is written as a single byte.
      output.WriteRawTag(48);
      output.WriteEnum((int) Status);
    }
    if (Type != 0) {
      // Tag 56 is (field 7 << 3) | 0; for example, UpdateRequest is written as the two bytes 56
      // and 9.
      output.WriteRawTag(56);
      output.WriteEnum((int) Type);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ConnectionId.Length != 0) {
      // The leading 1 counts the one-byte tag; a 10-character ASCII string adds 1 + 1 + 10 = 12
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ConnectionId);
    }
    if (ClientExeFilePath.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientExeFilePath);
    }
    if (ClientExeHash.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientExeHash);
    }
    if (DigitalCertificate.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DigitalCertificate);
    }
    if (subscriptionResultList_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubscriptionResultList);
    }
    if (Status != 0) {
      // ComputeEnumSize measures the varint of the enum's integer value; every named value here
      // fits in one byte, so this adds 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(proto_SubscriptionAuth other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge cannot clear a string to empty or reset an
    // enum to 0.
    if (other.ConnectionId.Length != 0) {
      ConnectionId = other.ConnectionId;
    }
    if (other.ClientExeFilePath.Length != 0) {
      ClientExeFilePath = other.ClientExeFilePath;
    }
    if (other.ClientExeHash.Length != 0) {
      ClientExeHash = other.ClientExeHash;
    }
    if (other.DigitalCertificate.Length != 0) {
      DigitalCertificate = other.DigitalCertificate;
    }
    if (other.subscriptionResultList_ != null) {
      // The nested list is created if missing and then merged into, which appends the other
      // message's results rather than replacing them.
      if (subscriptionResultList_ == null) {
        SubscriptionResultList = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResultList();
      }
      SubscriptionResultList.MergeFrom(other.SubscriptionResultList);
    }
    if (other.Status != 0) {
      Status = other.Status;
    }
    if (other.Type != 0) {
      Type = other.Type;
    }
    // Unknown fields from both messages are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reading stops when ReadTag returns 0 at the end of the input; any tag not matched below is
    // kept as an unknown field.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          ConnectionId = input.ReadString();
          break;
        }
        case 18: {
          ClientExeFilePath = input.ReadString();
          break;
        }
        case 26: {
          ClientExeHash = input.ReadString();
          break;
        }
        case 34: {
          DigitalCertificate = input.ReadString();
          break;
        }
        case 42: {
          // A repeated tag 42 merges into the list read earlier, so its results are added to those
          // already held.
          if (subscriptionResultList_ == null) {
            SubscriptionResultList = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResultList();
          }
          input.ReadMessage(SubscriptionResultList);
          break;
        }
        case 48: {
          // The integer read is cast straight to the enum, so a number with no named member is
          // kept as-is rather than rejected.
          Status = (global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionResult.Types.SubscriptionResultType) input.ReadEnum();
          break;
        }
        case 56: {
          Type = (global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionAuth.Types.SubscriptionAuthType) input.ReadEnum();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the proto_SubscriptionAuth message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Types {
    /// <summary>
    /// Values 1 to 9 name request and response kinds for authorisation, query, delete and import,
    /// plus an update request; 0 is the default and is never sent.
    /// </summary>
    public enum SubscriptionAuthType {
      [pbr::OriginalName("UNKNOWN")] Unknown = 0,
      [pbr::OriginalName("AUTH_REQUEST")] AuthRequest = 1,
      [pbr::OriginalName("AUTH_RESPONSE")] AuthResponse = 2,
      [pbr::OriginalName("QUERY_REQUEST")] QueryRequest = 3,
      [pbr::OriginalName("QUERY_RESPONSE")] QueryResponse = 4,
      [pbr::OriginalName("DELETE_REQUEST")] DeleteRequest = 5,
      [pbr::OriginalName("DELETE_RESPONSE")] DeleteResponse = 6,
      [pbr::OriginalName("IMPORT_REQUEST")] ImportRequest = 7,
      [pbr::OriginalName("IMPORT_RESPONSE")] ImportResponse = 8,
      [pbr::OriginalName("UPDATE_REQUEST")] UpdateRequest = 9,
    }

  }
  #endregion

}

#endregion

}

#endregion Designer generated code
