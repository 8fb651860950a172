/*
 * Holds one session-control message as a mutable object with a binary protobuf form. The top-level
 * type carries a SessionSignal value, several string fields, an optional nested SessionLicense
 * message, a repeated list of unsigned version numbers, and any fields it does not recognize.
 * WriteTo and CalculateSize skip fields that hold their default (0, empty string, null). Merging
 * from another instance or from a stream overwrites only with non-default values, and it appends
 * to the repeated list. Fields read from input that this class doesn't know are kept in
 * _unknownFields and written back out, so a message survives a parse-then-write round trip.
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
  /// Field numbers are all at most 15, so every tag in WriteTo and CalculateSize takes one byte. A
  /// tag byte is (field number &lt;&lt; 3) | wire type. For example, field 2 with wire type 2
  /// (length-delimited) gives 18.
  /// </summary>
  public sealed class proto_SessionControlSignal : pb::IMessage<proto_SessionControlSignal>
  {
    /// <summary>
    /// Shared parser that creates an empty instance and merges the input stream into it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<proto_SessionControlSignal> _parser = new pb::MessageParser<proto_SessionControlSignal>(() => new proto_SessionControlSignal());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in. Equals, GetHashCode, WriteTo and
    /// CalculateSize all treat null as "no unknown fields".
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<proto_SessionControlSignal> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the message descriptor by index 0 in the reflection class's type list. This index
      // has to match the order of messages in the schema.
      get { return global::IXVEVO.Cylaria.Messaging.Protobuf.SessionControlSignalReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public proto_SessionControlSignal() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public proto_SessionControlSignal(proto_SessionControlSignal other) : this() {
      signal_ = other.signal_;
      connectionName_ = other.connectionName_;
      connectionId_ = other.connectionId_;
      endpointUuid_ = other.endpointUuid_;
      endpointInUri_ = other.endpointInUri_;
      endpointOutUri_ = other.endpointOutUri_;
      reasonForRejection_ = other.reasonForRejection_;
      // The nested license is deep-copied so that changing the clone's license leaves the source
      // alone. A null license stays null.
      SessionLicense = other.sessionLicense_ != null ? other.SessionLicense.Clone() : null;
      // The list is cloned rather than shared, so adding to one instance's versions never shows up
      // in the other.
      handshakeVersions_ = other.handshakeVersions_.Clone();
      endpointAbiVersion_ = other.endpointAbiVersion_;
      // Strings above are copied by reference, which is enough because .NET strings are immutable.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public proto_SessionControlSignal Clone() {
      return new proto_SessionControlSignal(this);
    }

    /// <summary>Field number for the "signal" field.</summary>
    public const int SignalFieldNumber = 1;
    /// <summary>
    /// Defaults to 0 (Unknown). Any int, including one not listed in SessionSignal, can be stored,
    /// because MergeFrom casts the raw value without checking it.
    /// </summary>
    private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionSignal signal_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionSignal Signal {
      get { return signal_; }
      set {
        signal_ = value;
      }
    }

    /// <summary>Field number for the "connectionName" field.</summary>
    public const int ConnectionNameFieldNumber = 2;
    /// <summary>
    /// String fields start as "" rather than null, so Length checks elsewhere never throw.
    /// </summary>
    private string connectionName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConnectionName {
      get { return connectionName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. This keeps the never-null rule the
        // Length checks depend on; use "" to clear the field.
        connectionName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "connectionId" field.</summary>
    public const int ConnectionIdFieldNumber = 3;
    private string connectionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConnectionId {
      get { return connectionId_; }
      set {
        connectionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "endpointUuid" field.</summary>
    public const int EndpointUuidFieldNumber = 4;
    private string endpointUuid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EndpointUuid {
      get { return endpointUuid_; }
      set {
        endpointUuid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "endpointInUri" field.</summary>
    public const int EndpointInUriFieldNumber = 5;
    private string endpointInUri_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EndpointInUri {
      get { return endpointInUri_; }
      set {
        endpointInUri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "endpointOutUri" field.</summary>
    public const int EndpointOutUriFieldNumber = 6;
    private string endpointOutUri_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EndpointOutUri {
      get { return endpointOutUri_; }
      set {
        endpointOutUri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "reasonForRejection" field.</summary>
    public const int ReasonForRejectionFieldNumber = 8;
    private string reasonForRejection_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReasonForRejection {
      get { return reasonForRejection_; }
      set {
        reasonForRejection_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sessionLicense" field.</summary>
    public const int SessionLicenseFieldNumber = 9;
    /// <summary>
    /// Null means the license is absent. Unlike the other fields it has no default instance, so
    /// readers must null-check it.
    /// </summary>
    private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionLicense sessionLicense_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionLicense SessionLicense {
      get { return sessionLicense_; }
      set {
        sessionLicense_ = value;
      }
    }

    /// <summary>Field number for the "handshakeVersions" field.</summary>
    public const int HandshakeVersionsFieldNumber = 10;
    /// <summary>
    /// Codec for field 10 with tag 82, which is wire type 2. The list is written packed, as one
    /// length-delimited block of varints.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_handshakeVersions_codec
        = pb::FieldCodec.ForUInt32(82);
    /// <summary>
    /// Read-only reference: callers change the list's contents through HandshakeVersions but can't
    /// replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<uint> handshakeVersions_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> HandshakeVersions {
      get { return handshakeVersions_; }
    }

    /// <summary>Field number for the "endpointAbiVersion" field.</summary>
    public const int EndpointAbiVersionFieldNumber = 11;
    private string endpointAbiVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EndpointAbiVersion {
      get { return endpointAbiVersion_; }
      set {
        endpointAbiVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as proto_SessionControlSignal);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(proto_SessionControlSignal other) {
      // The null check comes first, so Equals(object) with a value of another type returns false
      // through the "as" cast.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Signal != other.Signal) return false;
      if (ConnectionName != other.ConnectionName) return false;
      if (ConnectionId != other.ConnectionId) return false;
      if (EndpointUuid != other.EndpointUuid) return false;
      if (EndpointInUri != other.EndpointInUri) return false;
      if (EndpointOutUri != other.EndpointOutUri) return false;
      if (ReasonForRejection != other.ReasonForRejection) return false;
      // object.Equals treats two null licenses as equal, and one null and one set license as
      // unequal, before falling back to SessionLicense.Equals.
      if (!object.Equals(SessionLicense, other.SessionLicense)) return false;
      // The repeated field compares element by element and in order, so [1,2] and [2,1] are not
      // equal.
      if(!handshakeVersions_.Equals(other.handshakeVersions_)) return false;
      if (EndpointAbiVersion != other.EndpointAbiVersion) return false;
      // Unknown fields also count toward equality, so two messages with the same known fields but
      // different unrecognized data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields. This keeps the hash consistent with
      // Equals, where a default field and an unset one are the same thing.
      int hash = 1;
      if (Signal != 0) hash ^= Signal.GetHashCode();
      if (ConnectionName.Length != 0) hash ^= ConnectionName.GetHashCode();
      if (ConnectionId.Length != 0) hash ^= ConnectionId.GetHashCode();
      if (EndpointUuid.Length != 0) hash ^= EndpointUuid.GetHashCode();
      if (EndpointInUri.Length != 0) hash ^= EndpointInUri.GetHashCode();
      if (EndpointOutUri.Length != 0) hash ^= EndpointOutUri.GetHashCode();
      if (ReasonForRejection.Length != 0) hash ^= ReasonForRejection.GetHashCode();
      if (sessionLicense_ != null) hash ^= SessionLicense.GetHashCode();
      hash ^= handshakeVersions_.GetHashCode();
      if (EndpointAbiVersion.Length != 0) hash ^= EndpointAbiVersion.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns a JSON-style rendering meant for logs and debugging, not a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order. Any field that holds its default is left out, so a
      // fresh instance writes zero bytes.
      if (Signal != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Signal);
      }
      if (ConnectionName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ConnectionName);
      }
      if (ConnectionId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ConnectionId);
      }
      if (EndpointUuid.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(EndpointUuid);
      }
      if (EndpointInUri.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(EndpointInUri);
      }
      if (EndpointOutUri.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(EndpointOutUri);
      }
      if (ReasonForRejection.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ReasonForRejection);
      }
      // Written as tag 74 followed by the license's length-prefixed bytes. WriteMessage takes that
      // length from the license's own CalculateSize.
      if (sessionLicense_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(SessionLicense);
      }
      // The repeated field writes nothing when empty. Otherwise it writes tag 82, the total byte
      // length, then each varint.
      handshakeVersions_.WriteTo(output, _repeated_handshakeVersions_codec);
      if (EndpointAbiVersion.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(EndpointAbiVersion);
      }
      // Unknown fields are re-emitted after the known ones, so data this class didn't understand
      // is passed through unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field adds one tag byte plus its encoded payload. For example, ConnectionName
      // "abc" adds 1 + (1 length byte + 3 UTF-8 bytes) = 5. This must mirror WriteTo exactly or
      // length prefixes will be wrong.
      if (Signal != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Signal);
      }
      if (ConnectionName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConnectionName);
      }
      if (ConnectionId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConnectionId);
      }
      if (EndpointUuid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndpointUuid);
      }
      if (EndpointInUri.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndpointInUri);
      }
      if (EndpointOutUri.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndpointOutUri);
      }
      if (ReasonForRejection.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReasonForRejection);
      }
      if (sessionLicense_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SessionLicense);
      }
      // The codec counts the tag, the packed length and each element's varint size. It adds 0 for
      // an empty list.
      size += handshakeVersions_.CalculateSize(_repeated_handshakeVersions_codec);
      if (EndpointAbiVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndpointAbiVersion);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(proto_SessionControlSignal other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A default value in other never overwrites a value here. Merging a message with Signal
      // Unknown keeps this instance's Signal, so merge can't be used to reset a field to its
      // default.
      if (other.Signal != 0) {
        Signal = other.Signal;
      }
      if (other.ConnectionName.Length != 0) {
        ConnectionName = other.ConnectionName;
      }
      if (other.ConnectionId.Length != 0) {
        ConnectionId = other.ConnectionId;
      }
      if (other.EndpointUuid.Length != 0) {
        EndpointUuid = other.EndpointUuid;
      }
      if (other.EndpointInUri.Length != 0) {
        EndpointInUri = other.EndpointInUri;
      }
      if (other.EndpointOutUri.Length != 0) {
        EndpointOutUri = other.EndpointOutUri;
      }
      if (other.ReasonForRejection.Length != 0) {
        ReasonForRejection = other.ReasonForRejection;
      }
      // The license is merged field by field into an existing one, not replaced. A new empty
      // license is created first only when this side has none.
      if (other.sessionLicense_ != null) {
        if (sessionLicense_ == null) {
          SessionLicense = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionLicense();
        }
        SessionLicense.MergeFrom(other.SessionLicense);
      }
      // Lists are concatenated, not replaced. Our [1,2] merged with other's [3] becomes [1,2,3].
      handshakeVersions_.Add(other.handshakeVersions_);
      if (other.EndpointAbiVersion.Length != 0) {
        EndpointAbiVersion = other.EndpointAbiVersion;
      }
      // UnknownFieldSet.MergeFrom returns the combined set, which may be a new object, so the
      // result must be assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input (or of the current nested message's bounds),
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unrecognized tags are stored rather than skipped. This also covers known field numbers
          // sent with an unexpected wire type.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 8 is field 1 as a varint. The enum is read as a raw int and cast, so values that
          // aren't defined in SessionSignal are kept as they are.
          case 8: {
            Signal = (global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionSignal) input.ReadEnum();
            break;
          }
          case 18: {
            ConnectionName = input.ReadString();
            break;
          }
          case 26: {
            ConnectionId = input.ReadString();
            break;
          }
          case 34: {
            EndpointUuid = input.ReadString();
            break;
          }
          case 42: {
            EndpointInUri = input.ReadString();
            break;
          }
          case 50: {
            EndpointOutUri = input.ReadString();
            break;
          }
          case 66: {
            ReasonForRejection = input.ReadString();
            break;
          }
          // A repeated tag 74 in the same input merges into the license already read, instead of
          // replacing it.
          case 74: {
            if (sessionLicense_ == null) {
              SessionLicense = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.SessionLicense();
            }
            input.ReadMessage(SessionLicense);
            break;
          }
          // Both the packed (82) and unpacked (80) forms of field 10 are accepted, and the codec
          // appends either to the list.
          case 82:
          case 80: {
            handshakeVersions_.AddEntriesFrom(input, _repeated_handshakeVersions_codec);
            break;
          }
          case 90: {
            EndpointAbiVersion = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the proto_SessionControlSignal message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// The numbers are what go on the wire. OriginalName keeps the schema spelling, which the
      /// JSON formatter uses when it prints names.
      /// </summary>
      public enum SessionSignal {
        [pbr::OriginalName("UNKNOWN")] Unknown = 0,
        [pbr::OriginalName("CONNECT")] Connect = 10,
        [pbr::OriginalName("ACCEPT")] Accept = 20,
        [pbr::OriginalName("LICENSE_REQUEST_VALIDATION")] LicenseRequestValidation = 21,
        [pbr::OriginalName("LICENSE_ACCEPT_VALIDATION")] LicenseAcceptValidation = 22,
        [pbr::OriginalName("REJECT")] Reject = 30,
        [pbr::OriginalName("CLIENT_READY")] ClientReady = 40,
        [pbr::OriginalName("FINALIZE")] Finalize = 50,
      }

      /// <summary>
      /// Nested message carried in field 9 of the outer message. It follows the same
      /// default-skipping, merge and unknown-field rules as the outer type.
      /// </summary>
      public sealed class SessionLicense : pb::IMessage<SessionLicense>
      {
        private static readonly pb::MessageParser<SessionLicense> _parser = new pb::MessageParser<SessionLicense>(() => new SessionLicense());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SessionLicense> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Looked up as nested type 0 of the outer descriptor, so the schema's nesting order
          // matters.
          get { return global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SessionLicense() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SessionLicense(SessionLicense other) : this() {
          // All four fields are immutable strings or value types, so a field-by-field copy is
          // already independent of the source.
          clientId_ = other.clientId_;
          accessKey_ = other.accessKey_;
          requestedLicense_ = other.requestedLicense_;
          isRunningInEditor_ = other.isRunningInEditor_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SessionLicense Clone() {
          return new SessionLicense(this);
        }

        /// <summary>Field number for the "clientId" field.</summary>
        public const int ClientIdFieldNumber = 1;
        private string clientId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ClientId {
          get { return clientId_; }
          set {
            clientId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "accessKey" field.</summary>
        public const int AccessKeyFieldNumber = 2;
        private string accessKey_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string AccessKey {
          get { return accessKey_; }
          set {
            accessKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "requestedLicense" field.</summary>
        public const int RequestedLicenseFieldNumber = 3;
        /// <summary>
        /// Defaults to 0 (UnknownLicense). It is read from tag 24, field 3 as a varint, and cast
        /// without range checking.
        /// </summary>
        private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.LicensingModel requestedLicense_ = 0;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.LicensingModel RequestedLicense {
          get { return requestedLicense_; }
          set {
            requestedLicense_ = value;
          }
        }

        /// <summary>Field number for the "isRunningInEditor" field.</summary>
        public const int IsRunningInEditorFieldNumber = 4;
        /// <summary>
        /// Defaults to false, and only true is ever written to the wire.
        /// </summary>
        private bool isRunningInEditor_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsRunningInEditor {
          get { return isRunningInEditor_; }
          set {
            isRunningInEditor_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as SessionLicense);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SessionLicense other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ClientId != other.ClientId) return false;
          if (AccessKey != other.AccessKey) return false;
          if (RequestedLicense != other.RequestedLicense) return false;
          if (IsRunningInEditor != other.IsRunningInEditor) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (ClientId.Length != 0) hash ^= ClientId.GetHashCode();
          if (AccessKey.Length != 0) hash ^= AccessKey.GetHashCode();
          if (RequestedLicense != 0) hash ^= RequestedLicense.GetHashCode();
          // Only a true flag changes the hash, matching WriteTo, where false is never encoded.
          if (IsRunningInEditor != false) hash ^= IsRunningInEditor.GetHashCode();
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
          if (ClientId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(ClientId);
          }
          if (AccessKey.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(AccessKey);
          }
          // Tag 24 is field 3 as a varint. Tag 32, below, is field 4 as a varint.
          if (RequestedLicense != 0) {
            output.WriteRawTag(24);
            output.WriteEnum((int) RequestedLicense);
          }
          if (IsRunningInEditor != false) {
            output.WriteRawTag(32);
            output.WriteBool(IsRunningInEditor);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (ClientId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientId);
          }
          if (AccessKey.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessKey);
          }
          if (RequestedLicense != 0) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RequestedLicense);
          }
          // One tag byte plus one byte for the encoded bool value.
          if (IsRunningInEditor != false) {
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SessionLicense other) {
          if (other == null) {
            return;
          }
          if (other.ClientId.Length != 0) {
            ClientId = other.ClientId;
          }
          if (other.AccessKey.Length != 0) {
            AccessKey = other.AccessKey;
          }
          // As in the outer MergeFrom, only non-default values overwrite. A license that sets
          // IsRunningInEditor false can't clear a true flag already here.
          if (other.RequestedLicense != 0) {
            RequestedLicense = other.RequestedLicense;
          }
          if (other.IsRunningInEditor != false) {
            IsRunningInEditor = other.IsRunningInEditor;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Anything other than tags 10, 18, 24 and 32 is kept in _unknownFields and written
                // back out by WriteTo.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 10: {
                ClientId = input.ReadString();
                break;
              }
              case 18: {
                AccessKey = input.ReadString();
                break;
              }
              // Any int read here becomes a LicensingModel value, even one not declared below.
              case 24: {
                RequestedLicense = (global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SessionControlSignal.Types.LicensingModel) input.ReadEnum();
                break;
              }
              case 32: {
                IsRunningInEditor = input.ReadBool();
                break;
              }
            }
          }
        }

      }

      /// <summary>
      /// The numbers are the values stored on the wire for RequestedLicense. Renumbering them would
      /// make existing encoded messages decode to different members.
      /// </summary>
      public enum LicensingModel {
        [pbr::OriginalName("UNKNOWN_LICENSE")] UnknownLicense = 0,
        [pbr::OriginalName("CORE")] Core = 1,
        [pbr::OriginalName("TRIAL")] Trial = 2,
        [pbr::OriginalName("ENTERPRISE")] Enterprise = 3,
        [pbr::OriginalName("REV_SHARE")] RevShare = 4,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
