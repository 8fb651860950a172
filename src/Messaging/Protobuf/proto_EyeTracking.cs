/*
 * Defines the eye-tracking sample message and its Google.Protobuf wire handling: gaze for the
 * left, right and combined eyes, pupil dilation, pupil position and eye openness, each paired with
 * a float confidence, plus a timestamp. Callers set values through the properties; WriteTo and
 * CalculateSize then serialize them. The two methods must agree byte for byte, because nested
 * messages are written with a length prefix computed from CalculateSize.
 * MergeFrom(CodedInputStream) parses bytes back into an instance by switching on the wire tag.
 * Zero floats and null sub-messages count as absent: they are never written, never merged in, and
 * skipped when hashing.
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
///Eye Tracking Signal Message
/// </summary>
public sealed class proto_EyeTracking : pb::IMessage<proto_EyeTracking> {
  /// <summary>
  /// A single shared parser whose factory builds an empty instance for each parse. Parsing then
  /// fills that instance through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<proto_EyeTracking> _parser = new pb::MessageParser<proto_EyeTracking>(() => new proto_EyeTracking());
  /// <summary>
  /// Holds tags this class does not recognise, filled by the default branch of the parse loop. They
  /// are written back after the known fields, so unknown data survives a read-then-write round
  /// trip. Stays null until the first unknown field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Static entry point for parsing, for example Parser.ParseFrom(bytes). It returns the same
  /// parser instance on every call.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<proto_EyeTracking> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Reads entry 2 of the MessageTypes list exposed by EyeTrackingReflection. Reordering that
    // list would make this return the wrong descriptor.
    get { return global::IXVEVO.Cylaria.Messaging.Protobuf.EyeTrackingReflection.Descriptor.MessageTypes[2]; }
  }

  /// <summary>
  /// Explicit IMessage implementation that forwards to the static descriptor. Code holding only an
  /// IMessage reference gets the same metadata this way.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every field at its language default: sub-message references are null and floats are 0.
  /// That state serializes to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_EyeTracking() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_EyeTracking(proto_EyeTracking other) : this() {
    // Clones each sub-message rather than sharing it, so later edits to the copy's nested gaze,
    // pupil position or timestamp do not reach the source. A null in the source stays null.
    leftGaze_ = other.leftGaze_ != null ? other.leftGaze_.Clone() : null;
    // Floats are value types, so plain assignment already gives an independent copy.
    leftGazeConfidence_ = other.leftGazeConfidence_;
    rightGaze_ = other.rightGaze_ != null ? other.rightGaze_.Clone() : null;
    rightGazeConfidence_ = other.rightGazeConfidence_;
    combinedGaze_ = other.combinedGaze_ != null ? other.combinedGaze_.Clone() : null;
    combinedGazeConfidence_ = other.combinedGazeConfidence_;
    leftPupilDilation_ = other.leftPupilDilation_;
    leftPupilDilationConfidence_ = other.leftPupilDilationConfidence_;
    rightPupilDilation_ = other.rightPupilDilation_;
    rightPupilDilationConfidence_ = other.rightPupilDilationConfidence_;
    leftPupilPosition_ = other.leftPupilPosition_ != null ? other.leftPupilPosition_.Clone() : null;
    leftPupilPositionConfidence_ = other.leftPupilPositionConfidence_;
    rightPupilPosition_ = other.rightPupilPosition_ != null ? other.rightPupilPosition_.Clone() : null;
    rightPupilPositionConfidence_ = other.rightPupilPositionConfidence_;
    leftEyeOpenness_ = other.leftEyeOpenness_;
    leftEyeOpennessConfidence_ = other.leftEyeOpennessConfidence_;
    rightEyeOpenness_ = other.rightEyeOpenness_;
    rightEyeOpennessConfidence_ = other.rightEyeOpennessConfidence_;
    timestamp_ = other.timestamp_ != null ? other.timestamp_.Clone() : null;
    // Unknown fields are cloned too, so the copy writes the same unrecognised data as the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public proto_EyeTracking Clone() {
    // Deep copy built through the copy constructor above.
    return new proto_EyeTracking(this);
  }

  /// <summary>Field number for the "left_gaze" field.</summary>
  public const int LeftGazeFieldNumber = 1;
  /// <summary>
  /// Field 1. A null here means the gaze is absent: WriteTo, CalculateSize and GetHashCode all skip
  /// it.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze leftGaze_;
  /// <summary>
  /// ! The left eye gaze information
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze LeftGaze {
    get { return leftGaze_; }
    set {
      // No null check. Assigning null clears the field so it is no longer serialized.
      leftGaze_ = value;
    }
  }

  /// <summary>Field number for the "left_gaze_confidence" field.</summary>
  public const int LeftGazeConfidenceFieldNumber = 2;
  /// <summary>
  /// Field 2, written as a 4-byte fixed32 float. The value 0 is the default and is not written.
  /// </summary>
  private float leftGazeConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LeftGazeConfidence {
    get { return leftGazeConfidence_; }
    set {
      // The documented range [0.0, 1.0] is not enforced. Any float, including NaN or negatives, is
      // stored and serialized as given.
      leftGazeConfidence_ = value;
    }
  }

  /// <summary>Field number for the "right_gaze" field.</summary>
  public const int RightGazeFieldNumber = 3;
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze rightGaze_;
  /// <summary>
  ///! The right eye gaze information
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze RightGaze {
    get { return rightGaze_; }
    set {
      rightGaze_ = value;
    }
  }

  /// <summary>Field number for the "right_gaze_confidence" field.</summary>
  public const int RightGazeConfidenceFieldNumber = 4;
  private float rightGazeConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float RightGazeConfidence {
    get { return rightGazeConfidence_; }
    set {
      rightGazeConfidence_ = value;
    }
  }

  /// <summary>Field number for the "combined_gaze" field.</summary>
  public const int CombinedGazeFieldNumber = 5;
  /// <summary>
  /// Field 5, the combined gaze. Like the other sub-messages, MergeFrom fills it in place when both
  /// sides have one.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze combinedGaze_;
  /// <summary>
  ///! THe combined eye gaze information
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze CombinedGaze {
    get { return combinedGaze_; }
    set {
      combinedGaze_ = value;
    }
  }

  /// <summary>Field number for the "combined_gaze_confidence" field.</summary>
  public const int CombinedGazeConfidenceFieldNumber = 6;
  private float combinedGazeConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float CombinedGazeConfidence {
    get { return combinedGazeConfidence_; }
    set {
      combinedGazeConfidence_ = value;
    }
  }

  /// <summary>Field number for the "left_pupil_dilation" field.</summary>
  public const int LeftPupilDilationFieldNumber = 13;
  /// <summary>
  /// Field 13. The jump from 6 to 13 is fine because each field carries its own number in its tag;
  /// no numbers need to be consecutive.
  /// </summary>
  private float leftPupilDilation_;
  /// <summary>
  ///! The current pupil dilation in MM
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LeftPupilDilation {
    get { return leftPupilDilation_; }
    set {
      leftPupilDilation_ = value;
    }
  }

  /// <summary>Field number for the "left_pupil_dilation_confidence" field.</summary>
  public const int LeftPupilDilationConfidenceFieldNumber = 14;
  /// <summary>
  /// Field 14. This is the last field whose tag fits in one byte, since field numbers 1 to 15
  /// encode in a single varint byte.
  /// </summary>
  private float leftPupilDilationConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LeftPupilDilationConfidence {
    get { return leftPupilDilationConfidence_; }
    set {
      leftPupilDilationConfidence_ = value;
    }
  }

  /// <summary>Field number for the "right_pupil_dilation" field.</summary>
  public const int RightPupilDilationFieldNumber = 15;
  private float rightPupilDilation_;
  /// <summary>
  ///! The current pupil dilation in MM
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float RightPupilDilation {
    get { return rightPupilDilation_; }
    set {
      rightPupilDilation_ = value;
    }
  }

  /// <summary>Field number for the "right_pupil_dilation_confidence" field.</summary>
  public const int RightPupilDilationConfidenceFieldNumber = 16;
  /// <summary>
  /// Field 16, the first field with a two-byte tag. This is why CalculateSize counts 2 + 4 bytes
  /// for it.
  /// </summary>
  private float rightPupilDilationConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float RightPupilDilationConfidence {
    get { return rightPupilDilationConfidence_; }
    set {
      rightPupilDilationConfidence_ = value;
    }
  }

  /// <summary>Field number for the "left_pupil_position" field.</summary>
  public const int LeftPupilPositionFieldNumber = 17;
  /// <summary>
  /// Field 17, a nested pupil-position message. When present it costs a two-byte tag plus a length
  /// prefix plus its own body.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition leftPupilPosition_;
  /// <summary>
  ///! The left pupil position  
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition LeftPupilPosition {
    get { return leftPupilPosition_; }
    set {
      leftPupilPosition_ = value;
    }
  }

  /// <summary>Field number for the "left_pupil_position_confidence" field.</summary>
  public const int LeftPupilPositionConfidenceFieldNumber = 18;
  private float leftPupilPositionConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LeftPupilPositionConfidence {
    get { return leftPupilPositionConfidence_; }
    set {
      leftPupilPositionConfidence_ = value;
    }
  }

  /// <summary>Field number for the "right_pupil_position" field.</summary>
  public const int RightPupilPositionFieldNumber = 19;
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition rightPupilPosition_;
  /// <summary>
  ///! The right pupil position  
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition RightPupilPosition {
    get { return rightPupilPosition_; }
    set {
      rightPupilPosition_ = value;
    }
  }

  /// <summary>Field number for the "right_pupil_position_confidence" field.</summary>
  public const int RightPupilPositionConfidenceFieldNumber = 20;
  private float rightPupilPositionConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float RightPupilPositionConfidence {
    get { return rightPupilPositionConfidence_; }
    set {
      rightPupilPositionConfidence_ = value;
    }
  }

  /// <summary>Field number for the "left_eye_openness" field.</summary>
  public const int LeftEyeOpennessFieldNumber = 25;
  /// <summary>
  /// Field 25. The value 0 is treated as unset, so a fully closed eye reported as 0 is not written,
  /// and it parses back as 0 anyway.
  /// </summary>
  private float leftEyeOpenness_;
  /// <summary>
  ///! The left eye openness [0.0, 1.0] 
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LeftEyeOpenness {
    get { return leftEyeOpenness_; }
    set {
      leftEyeOpenness_ = value;
    }
  }

  /// <summary>Field number for the "left_eye_openness_confidence" field.</summary>
  public const int LeftEyeOpennessConfidenceFieldNumber = 26;
  private float leftEyeOpennessConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LeftEyeOpennessConfidence {
    get { return leftEyeOpennessConfidence_; }
    set {
      leftEyeOpennessConfidence_ = value;
    }
  }

  /// <summary>Field number for the "right_eye_openness" field.</summary>
  public const int RightEyeOpennessFieldNumber = 27;
  private float rightEyeOpenness_;
  /// <summary>
  ///! The right eye openness [0.0, 1.0] 
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float RightEyeOpenness {
    get { return rightEyeOpenness_; }
    set {
      rightEyeOpenness_ = value;
    }
  }

  /// <summary>Field number for the "right_eye_openness_confidence" field.</summary>
  public const int RightEyeOpennessConfidenceFieldNumber = 28;
  private float rightEyeOpennessConfidence_;
  /// <summary>
  /// ! [0.0, 1.0] the confidence of the value
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float RightEyeOpennessConfidence {
    get { return rightEyeOpennessConfidence_; }
    set {
      rightEyeOpennessConfidence_ = value;
    }
  }

  /// <summary>Field number for the "timestamp" field.</summary>
  public const int TimestampFieldNumber = 100;
  /// <summary>
  /// Field 100, the highest number here. Its tag (100 &lt;&lt; 3 | 2 = 802) needs two varint bytes.
  /// </summary>
  private global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp timestamp_;
  /// <summary>
  /// ! The point in time that this sample was generated
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp Timestamp {
    get { return timestamp_; }
    set {
      // Accepts null, which drops the timestamp from the next serialization.
      timestamp_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The `as` cast yields null for any other type, so the typed overload returns false for it.
    return Equals(other as proto_EyeTracking);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(proto_EyeTracking other) {
    // A null argument is never equal to this instance.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Shortcut for the same reference; it skips the field-by-field comparison.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and a null versus a non-null as unequal. Otherwise
    // it calls the sub-message's own Equals.
    if (!object.Equals(LeftGaze, other.LeftGaze)) return false;
    // Compares the raw bits of the floats. NaN therefore equals a NaN with the same bits, and 0.0
    // and -0.0 are unequal, unlike the == operator.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LeftGazeConfidence, other.LeftGazeConfidence)) return false;
    if (!object.Equals(RightGaze, other.RightGaze)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RightGazeConfidence, other.RightGazeConfidence)) return false;
    if (!object.Equals(CombinedGaze, other.CombinedGaze)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CombinedGazeConfidence, other.CombinedGazeConfidence)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LeftPupilDilation, other.LeftPupilDilation)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LeftPupilDilationConfidence, other.LeftPupilDilationConfidence)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RightPupilDilation, other.RightPupilDilation)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RightPupilDilationConfidence, other.RightPupilDilationConfidence)) return false;
    if (!object.Equals(LeftPupilPosition, other.LeftPupilPosition)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LeftPupilPositionConfidence, other.LeftPupilPositionConfidence)) return false;
    if (!object.Equals(RightPupilPosition, other.RightPupilPosition)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RightPupilPositionConfidence, other.RightPupilPositionConfidence)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LeftEyeOpenness, other.LeftEyeOpenness)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LeftEyeOpennessConfidence, other.LeftEyeOpennessConfidence)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RightEyeOpenness, other.RightEyeOpenness)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RightEyeOpennessConfidence, other.RightEyeOpennessConfidence)) return false;
    if (!object.Equals(Timestamp, other.Timestamp)) return false;
    // Unknown fields count as well: two messages with equal known fields but different
    // unrecognised data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field. An empty message therefore
    // hashes to 1.
    int hash = 1;
    if (leftGaze_ != null) hash ^= LeftGaze.GetHashCode();
    // The check uses !=, so -0.0 counts as zero and adds nothing to the hash. Equals still
    // separates it from 0.0, which is allowed for unequal objects.
    if (LeftGazeConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LeftGazeConfidence);
    if (rightGaze_ != null) hash ^= RightGaze.GetHashCode();
    if (RightGazeConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RightGazeConfidence);
    if (combinedGaze_ != null) hash ^= CombinedGaze.GetHashCode();
    if (CombinedGazeConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CombinedGazeConfidence);
    if (LeftPupilDilation != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LeftPupilDilation);
    if (LeftPupilDilationConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LeftPupilDilationConfidence);
    if (RightPupilDilation != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RightPupilDilation);
    if (RightPupilDilationConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RightPupilDilationConfidence);
    if (leftPupilPosition_ != null) hash ^= LeftPupilPosition.GetHashCode();
    if (LeftPupilPositionConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LeftPupilPositionConfidence);
    if (rightPupilPosition_ != null) hash ^= RightPupilPosition.GetHashCode();
    if (RightPupilPositionConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RightPupilPositionConfidence);
    if (LeftEyeOpenness != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LeftEyeOpenness);
    if (LeftEyeOpennessConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LeftEyeOpennessConfidence);
    if (RightEyeOpenness != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RightEyeOpenness);
    if (RightEyeOpennessConfidence != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RightEyeOpennessConfidence);
    if (timestamp_ != null) hash ^= Timestamp.GetHashCode();
    // Unknown fields contribute only when at least one has been read.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces JSON text for debugging output, not for the wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending field-number order, each as a tag followed by its value.
    // Absent sub-messages and zero floats are skipped entirely.
    if (leftGaze_ != null) {
      // Tag 10 is field 1 with wire type 2, a length-delimited payload (1 << 3 | 2). WriteMessage
      // prefixes the nested bytes with their length.
      output.WriteRawTag(10);
      output.WriteMessage(LeftGaze);
    }
    if (LeftGazeConfidence != 0F) {
      // Tag 21 is field 2 with wire type 5, a 4-byte fixed32 (2 << 3 | 5). Every float tag here
      // has low bits 5.
      output.WriteRawTag(21);
      output.WriteFloat(LeftGazeConfidence);
    }
    if (rightGaze_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(RightGaze);
    }
    if (RightGazeConfidence != 0F) {
      output.WriteRawTag(37);
      output.WriteFloat(RightGazeConfidence);
    }
    if (combinedGaze_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(CombinedGaze);
    }
    if (CombinedGazeConfidence != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(CombinedGazeConfidence);
    }
    if (LeftPupilDilation != 0F) {
      // Tag 109 = 13 << 3 | 5. It is still one byte because it is below 128.
      output.WriteRawTag(109);
      output.WriteFloat(LeftPupilDilation);
    }
    if (LeftPupilDilationConfidence != 0F) {
      output.WriteRawTag(117);
      output.WriteFloat(LeftPupilDilationConfidence);
    }
    if (RightPupilDilation != 0F) {
      output.WriteRawTag(125);
      output.WriteFloat(RightPupilDilation);
    }
    if (RightPupilDilationConfidence != 0F) {
      // Field 16: 16 << 3 | 5 = 133 does not fit in 7 bits. As a varint it becomes 133 (the low 7
      // bits, 5, with the continuation bit set) followed by 1 (133 >> 7).
      output.WriteRawTag(133, 1);
      output.WriteFloat(RightPupilDilationConfidence);
    }
    if (leftPupilPosition_ != null) {
      // Field 17 with wire type 2: 17 << 3 | 2 = 138, encoded as bytes 138 and 1.
      output.WriteRawTag(138, 1);
      output.WriteMessage(LeftPupilPosition);
    }
    if (LeftPupilPositionConfidence != 0F) {
      output.WriteRawTag(149, 1);
      output.WriteFloat(LeftPupilPositionConfidence);
    }
    if (rightPupilPosition_ != null) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(RightPupilPosition);
    }
    if (RightPupilPositionConfidence != 0F) {
      output.WriteRawTag(165, 1);
      output.WriteFloat(RightPupilPositionConfidence);
    }
    if (LeftEyeOpenness != 0F) {
      output.WriteRawTag(205, 1);
      output.WriteFloat(LeftEyeOpenness);
    }
    if (LeftEyeOpennessConfidence != 0F) {
      output.WriteRawTag(213, 1);
      output.WriteFloat(LeftEyeOpennessConfidence);
    }
    if (RightEyeOpenness != 0F) {
      output.WriteRawTag(221, 1);
      output.WriteFloat(RightEyeOpenness);
    }
    if (RightEyeOpennessConfidence != 0F) {
      output.WriteRawTag(229, 1);
      output.WriteFloat(RightEyeOpennessConfidence);
    }
    if (timestamp_ != null) {
      // Field 100 with wire type 2: 802. Its varint bytes are 162 (802 & 127 = 34, plus the
      // continuation bit 128) and 6 (802 >> 7).
      output.WriteRawTag(162, 6);
      output.WriteMessage(Timestamp);
    }
    // Unrecognised data is written last, after all known fields, in the form it was read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo field by field; any change to one must be matched in the other. For example,
    // a message with only LeftGazeConfidence = 0.5 gives 1 + 4 = 5 bytes.
    int size = 0;
    if (leftGaze_ != null) {
      // One tag byte plus the nested message size. ComputeMessageSize includes that message's
      // length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LeftGaze);
    }
    if (LeftGazeConfidence != 0F) {
      // One-byte tag plus a fixed 4-byte float.
      size += 1 + 4;
    }
    if (rightGaze_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RightGaze);
    }
    if (RightGazeConfidence != 0F) {
      size += 1 + 4;
    }
    if (combinedGaze_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CombinedGaze);
    }
    if (CombinedGazeConfidence != 0F) {
      size += 1 + 4;
    }
    if (LeftPupilDilation != 0F) {
      size += 1 + 4;
    }
    if (LeftPupilDilationConfidence != 0F) {
      size += 1 + 4;
    }
    if (RightPupilDilation != 0F) {
      size += 1 + 4;
    }
    if (RightPupilDilationConfidence != 0F) {
      // Field 16 and above need a two-byte tag, so 2 + 4 = 6 bytes.
      size += 2 + 4;
    }
    if (leftPupilPosition_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LeftPupilPosition);
    }
    if (LeftPupilPositionConfidence != 0F) {
      size += 2 + 4;
    }
    if (rightPupilPosition_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RightPupilPosition);
    }
    if (RightPupilPositionConfidence != 0F) {
      size += 2 + 4;
    }
    if (LeftEyeOpenness != 0F) {
      size += 2 + 4;
    }
    if (LeftEyeOpennessConfidence != 0F) {
      size += 2 + 4;
    }
    if (RightEyeOpenness != 0F) {
      size += 2 + 4;
    }
    if (RightEyeOpennessConfidence != 0F) {
      size += 2 + 4;
    }
    if (timestamp_ != null) {
      // Two tag bytes (162, 6) plus the length-prefixed timestamp.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Timestamp);
    }
    if (_unknownFields != null) {
      // Adds the exact size of any stored unknown fields, which WriteTo also emits.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(proto_EyeTracking other) {
    // Merging from null leaves this instance unchanged.
    if (other == null) {
      return;
    }
    if (other.leftGaze_ != null) {
      // Creates a target sub-message only when needed, then merges into it. An existing gaze is
      // updated field by field, not replaced.
      if (leftGaze_ == null) {
        LeftGaze = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze();
      }
      // The source's nested object is not kept; its values are merged into this instance's own
      // object.
      LeftGaze.MergeFrom(other.LeftGaze);
    }
    // A zero float in the source is treated as unset, so it never overwrites a non-zero value
    // here. For example, merging a confidence of 0 into 0.8 keeps 0.8.
    if (other.LeftGazeConfidence != 0F) {
      LeftGazeConfidence = other.LeftGazeConfidence;
    }
    if (other.rightGaze_ != null) {
      if (rightGaze_ == null) {
        RightGaze = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze();
      }
      RightGaze.MergeFrom(other.RightGaze);
    }
    if (other.RightGazeConfidence != 0F) {
      RightGazeConfidence = other.RightGazeConfidence;
    }
    if (other.combinedGaze_ != null) {
      if (combinedGaze_ == null) {
        CombinedGaze = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze();
      }
      CombinedGaze.MergeFrom(other.CombinedGaze);
    }
    if (other.CombinedGazeConfidence != 0F) {
      CombinedGazeConfidence = other.CombinedGazeConfidence;
    }
    if (other.LeftPupilDilation != 0F) {
      LeftPupilDilation = other.LeftPupilDilation;
    }
    if (other.LeftPupilDilationConfidence != 0F) {
      LeftPupilDilationConfidence = other.LeftPupilDilationConfidence;
    }
    if (other.RightPupilDilation != 0F) {
      RightPupilDilation = other.RightPupilDilation;
    }
    if (other.RightPupilDilationConfidence != 0F) {
      RightPupilDilationConfidence = other.RightPupilDilationConfidence;
    }
    if (other.leftPupilPosition_ != null) {
      if (leftPupilPosition_ == null) {
        LeftPupilPosition = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition();
      }
      LeftPupilPosition.MergeFrom(other.LeftPupilPosition);
    }
    if (other.LeftPupilPositionConfidence != 0F) {
      LeftPupilPositionConfidence = other.LeftPupilPositionConfidence;
    }
    if (other.rightPupilPosition_ != null) {
      if (rightPupilPosition_ == null) {
        RightPupilPosition = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition();
      }
      RightPupilPosition.MergeFrom(other.RightPupilPosition);
    }
    if (other.RightPupilPositionConfidence != 0F) {
      RightPupilPositionConfidence = other.RightPupilPositionConfidence;
    }
    if (other.LeftEyeOpenness != 0F) {
      LeftEyeOpenness = other.LeftEyeOpenness;
    }
    if (other.LeftEyeOpennessConfidence != 0F) {
      LeftEyeOpennessConfidence = other.LeftEyeOpennessConfidence;
    }
    if (other.RightEyeOpenness != 0F) {
      RightEyeOpenness = other.RightEyeOpenness;
    }
    if (other.RightEyeOpennessConfidence != 0F) {
      RightEyeOpennessConfidence = other.RightEyeOpennessConfidence;
    }
    if (other.timestamp_ != null) {
      if (timestamp_ == null) {
        Timestamp = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp();
      }
      Timestamp.MergeFrom(other.Timestamp);
    }
    // Combines both unknown-field sets; the result stays null when both sides are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Each case label is the full
    // tag value (field number << 3 | wire type).
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag without a case here, including a known field number sent with an unexpected
          // wire type, is stored in the unknown-field set instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Tag 10 is field 1 as a length-delimited message. If field 1 appears more than once, each
        // occurrence merges into the same object.
        case 10: {
          if (leftGaze_ == null) {
            LeftGaze = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze();
          }
          // Reads the length prefix, then fills the existing LeftGaze from exactly that many
          // bytes.
          input.ReadMessage(LeftGaze);
          break;
        }
        case 21: {
          // A repeated scalar tag overwrites the earlier value, so the last occurrence in the
          // stream wins.
          LeftGazeConfidence = input.ReadFloat();
          break;
        }
        case 26: {
          if (rightGaze_ == null) {
            RightGaze = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze();
          }
          input.ReadMessage(RightGaze);
          break;
        }
        case 37: {
          RightGazeConfidence = input.ReadFloat();
          break;
        }
        case 42: {
          if (combinedGaze_ == null) {
            CombinedGaze = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_EyeGaze();
          }
          input.ReadMessage(CombinedGaze);
          break;
        }
        case 53: {
          CombinedGazeConfidence = input.ReadFloat();
          break;
        }
        case 109: {
          LeftPupilDilation = input.ReadFloat();
          break;
        }
        case 117: {
          LeftPupilDilationConfidence = input.ReadFloat();
          break;
        }
        case 125: {
          RightPupilDilation = input.ReadFloat();
          break;
        }
        // Tag 133 is field 16. ReadTag decodes the two-byte varint (133, 1) back to 133.
        case 133: {
          RightPupilDilationConfidence = input.ReadFloat();
          break;
        }
        // Tag 138 = field 17, wire type 2. It merges into an existing LeftPupilPosition when one
        // is present.
        case 138: {
          if (leftPupilPosition_ == null) {
            LeftPupilPosition = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition();
          }
          input.ReadMessage(LeftPupilPosition);
          break;
        }
        case 149: {
          LeftPupilPositionConfidence = input.ReadFloat();
          break;
        }
        case 154: {
          if (rightPupilPosition_ == null) {
            RightPupilPosition = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_PupilPosition();
          }
          input.ReadMessage(RightPupilPosition);
          break;
        }
        case 165: {
          RightPupilPositionConfidence = input.ReadFloat();
          break;
        }
        case 205: {
          LeftEyeOpenness = input.ReadFloat();
          break;
        }
        case 213: {
          LeftEyeOpennessConfidence = input.ReadFloat();
          break;
        }
        case 221: {
          RightEyeOpenness = input.ReadFloat();
          break;
        }
        case 229: {
          RightEyeOpennessConfidence = input.ReadFloat();
          break;
        }
        // Tag 802 = field 100 as a length-delimited message, the timestamp. A timestamp already
        // present on this instance is merged into rather than replaced.
        case 802: {
          if (timestamp_ == null) {
            Timestamp = new global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Timestamp();
          }
          // Fills the timestamp from its length-prefixed bytes. Bytes after the timestamp then
          // continue through the loop.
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
