/*
 * Defines proto_Timestamp, a protobuf message holding up to three well-known Timestamp values:
 * SystemTime (field 1), HardwareTime (field 2) and CylariaTime (field 3). Each is optional and
 * absent when null. Its Descriptor is entry 0 of TimestampReflection.Descriptor, and proto_VSync
 * nests it as its timestamp field. Parsing creates an empty instance and fills it through
 * MergeFrom(CodedInputStream). WriteTo emits the set fields in field-number order, and
 * CalculateSize must count exactly those bytes. ProtobufUtility converts between microsecond
 * counts and the Timestamp type held in each field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IXVEVO.Cylaria.Messaging.Protobuf {

public sealed partial class proto_Timestamp : pb::IMessage<proto_Timestamp> {
  /// <summary>
  /// The factory lambda gives the parser a fresh, empty instance to merge input into.
  /// </summary>
  private static readonly pb::MessageParser<proto_Timestamp> _parser = new pb::MessageParser<proto_Timestamp>(() => new proto_Timestamp());
  /// <summary>
  /// Keeps unrecognised fields so they are written back out by WriteTo and counted by
  /// CalculateSize.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<proto_Timestamp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::IXVEVO.Cylaria.Messaging.Protobuf.TimestampReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_Timestamp() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Clones each set timestamp, so the copy and the source do not share nested objects.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_Timestamp(proto_Timestamp other) : this() {
    systemTime_ = other.systemTime_ != null ? other.systemTime_.Clone() : null;
    hardwareTime_ = other.hardwareTime_ != null ? other.hardwareTime_.Clone() : null;
    cylariaTime_ = other.cylariaTime_ != null ? other.cylariaTime_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_Timestamp Clone() {
    return new proto_Timestamp(this);
  }

  /// <summary>Field number for the "SystemTime" field.</summary>
  public const int SystemTimeFieldNumber = 1;
  /// <summary>
  /// Null means SystemTime is not sent, so assigning null clears it. HardwareTime and CylariaTime
  /// below follow the same rule.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp systemTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Google.Protobuf.WellKnownTypes.Timestamp SystemTime {
    get { return systemTime_; }
    set {
      systemTime_ = value;
    }
  }

  /// <summary>Field number for the "HardwareTime" field.</summary>
  public const int HardwareTimeFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp hardwareTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Google.Protobuf.WellKnownTypes.Timestamp HardwareTime {
    get { return hardwareTime_; }
    set {
      hardwareTime_ = value;
    }
  }

  /// <summary>Field number for the "CylariaTime" field.</summary>
  public const int CylariaTimeFieldNumber = 3;
  private global::Google.Protobuf.WellKnownTypes.Timestamp cylariaTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Google.Protobuf.WellKnownTypes.Timestamp CylariaTime {
    get { return cylariaTime_; }
    set {
      cylariaTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as proto_Timestamp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(proto_Timestamp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise uses Timestamp's value equality, so a
    // clone compares equal to its source.
    if (!object.Equals(SystemTime, other.SystemTime)) return false;
    if (!object.Equals(HardwareTime, other.HardwareTime)) return false;
    if (!object.Equals(CylariaTime, other.CylariaTime)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XORs the hashes of the set fields, starting from 1. A message with no fields and no unknown
    // fields hashes to 1.
    int hash = 1;
    if (systemTime_ != null) hash ^= SystemTime.GetHashCode();
    if (hardwareTime_ != null) hash ^= HardwareTime.GetHashCode();
    if (cylariaTime_ != null) hash ^= CylariaTime.GetHashCode();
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
    if (systemTime_ != null) {
      // Each length-delimited tag is (field << 3) | 2, which gives 10, 18 and 26 for fields 1 to
      // 3, each fitting in one byte.
      output.WriteRawTag(10);
      output.WriteMessage(SystemTime);
    }
    if (hardwareTime_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(HardwareTime);
    }
    if (cylariaTime_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(CylariaTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (systemTime_ != null) {
      // Counts 1 byte for the tag, plus the nested message's length prefix and body, matching what
      // WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SystemTime);
    }
    if (hardwareTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HardwareTime);
    }
    if (cylariaTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CylariaTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(proto_Timestamp other) {
    if (other == null) {
      return;
    }
    // Only fields set on the source are merged. A set field merges into any existing timestamp
    // rather than replacing it, and unset source fields leave this instance's values untouched.
    if (other.systemTime_ != null) {
      if (systemTime_ == null) {
        SystemTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      SystemTime.MergeFrom(other.SystemTime);
    }
    if (other.hardwareTime_ != null) {
      if (hardwareTime_ == null) {
        HardwareTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      HardwareTime.MergeFrom(other.HardwareTime);
    }
    if (other.cylariaTime_ != null) {
      if (cylariaTime_ == null) {
        CylariaTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      CylariaTime.MergeFrom(other.CylariaTime);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Unknown tags go to
    // _unknownFields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // These are the same tag values WriteTo uses. A field seen twice merges into the timestamp
        // already read.
        case 10: {
          if (systemTime_ == null) {
            SystemTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(SystemTime);
          break;
        }
        case 18: {
          if (hardwareTime_ == null) {
            HardwareTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(HardwareTime);
          break;
        }
        case 26: {
          if (cylariaTime_ == null) {
            CylariaTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(CylariaTime);
          break;
        }
      }
    }
  }

}

}

#endregion
