/*
 * Holds a three-level audio format description as Protocol Buffers messages. The outer message
 * wraps an optional extensible-format message and three unsigned counters. The middle message
 * wraps an optional base-format message, two unsigned values and a sub-format string. The
 * innermost message holds six unsigned values. Each class can clone itself, compare by value,
 * compute its encoded size, write itself to a CodedOutputStream, and merge from another instance
 * or from a CodedInputStream. Each class reaches its reflection descriptor by indexing down from
 * AudioReflection.Descriptor, so the nested type order must match the schema's declaration order.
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
    /// Outer message; its only reference-typed field is the nested WaveFormatExtensible, so only
    /// that field and the unknown-field set need deep copying, merging and null checks.
    /// </summary>
    public sealed class proto_WaveFormatExtensibleIEC61937 : pb::IMessage<proto_WaveFormatExtensibleIEC61937> {
        /// <summary>
        /// Shared parser whose factory makes an empty instance; Parser.ParseFrom fills that
        /// instance through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<proto_WaveFormatExtensibleIEC61937> _parser = new pb::MessageParser<proto_WaveFormatExtensibleIEC61937>(() => new proto_WaveFormatExtensibleIEC61937());
        /// <summary>
        /// Collects fields whose tag this class does not recognise while parsing; WriteTo writes
        /// them back out after the known fields so they survive a round trip. Stays null until the
        /// first unknown field is read.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        public static pb::MessageParser<proto_WaveFormatExtensibleIEC61937> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
            // Index 0 selects the first top-level message type in AudioReflection's file
            // descriptor; reordering the schema's messages would point this at the wrong type.
            get { return AudioReflection.Descriptor.MessageTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        public proto_WaveFormatExtensibleIEC61937() {
        }

        /// <summary>
        /// Copy constructor behind Clone: the nested message is cloned recursively so the copy
        /// shares no mutable state with the source, and the uint fields are copied by value.
        /// </summary>
        public proto_WaveFormatExtensibleIEC61937(proto_WaveFormatExtensibleIEC61937 other) : this() {
            // A null source stays null rather than becoming an empty instance, so an absent
            // submessage stays absent in the copy and is still left out when written.
            waveFormatExtensible_ = other.waveFormatExtensible_ != null ? other.waveFormatExtensible_.Clone() : null;
            encodedSamplesPerSec_ = other.encodedSamplesPerSec_;
            encodedChannelCount_ = other.encodedChannelCount_;
            averageBytesPerSec_ = other.averageBytesPerSec_;
            // UnknownFieldSet.Clone copies the set, or gives null when the source has none.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public proto_WaveFormatExtensibleIEC61937 Clone() {
            return new proto_WaveFormatExtensibleIEC61937(this);
        }

        /// <summary>Field number for the "wave_format_extensible" field.</summary>
        public const int WaveFormatExtensibleFieldNumber = 1;
        /// <summary>
        /// Null means the submessage is absent. WriteTo and CalculateSize skip it, and MergeFrom
        /// creates an instance on demand.
        /// </summary>
        private proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible waveFormatExtensible_;

        /// <summary>
        /// The setter stores the given reference as is, with no copy or null check, so a caller
        /// that later mutates the assigned message also changes this one.
        /// </summary>
        public proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible WaveFormatExtensible {
            get { return waveFormatExtensible_; }
            set {
                waveFormatExtensible_ = value;
            }
        }

        /// <summary>Field number for the "encoded_samples_per_sec" field.</summary>
        public const int EncodedSamplesPerSecFieldNumber = 2;
        /// <summary>
        /// Proto3 scalar: zero is the default and is never put on the wire, so a stored 0 cannot be
        /// told apart from an unset field after a round trip.
        /// </summary>
        private uint encodedSamplesPerSec_;

        public uint EncodedSamplesPerSec {
            get { return encodedSamplesPerSec_; }
            set {
                encodedSamplesPerSec_ = value;
            }
        }

        /// <summary>Field number for the "encoded_channel_count" field.</summary>
        public const int EncodedChannelCountFieldNumber = 3;
        private uint encodedChannelCount_;

        public uint EncodedChannelCount {
            get { return encodedChannelCount_; }
            set {
                encodedChannelCount_ = value;
            }
        }

        /// <summary>Field number for the "average_bytes_per_sec" field.</summary>
        public const int AverageBytesPerSecFieldNumber = 4;
        private uint averageBytesPerSec_;

        public uint AverageBytesPerSec {
            get { return averageBytesPerSec_; }
            set {
                averageBytesPerSec_ = value;
            }
        }

        /// <summary>
        /// Falls through to the typed overload; "as" gives null for any other type, and the typed
        /// overload returns false for null.
        /// </summary>
        public override bool Equals(object other) {
            return Equals(other as proto_WaveFormatExtensibleIEC61937);
        }
        public bool Equals(proto_WaveFormatExtensibleIEC61937 other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals returns true when both sides are null, and otherwise calls the nested
            // message's own field-by-field Equals.
            if (!object.Equals(WaveFormatExtensible, other.WaveFormatExtensible)) return false;
            if (EncodedSamplesPerSec != other.EncodedSamplesPerSec) return false;
            if (EncodedChannelCount != other.EncodedChannelCount) return false;
            if (AverageBytesPerSec != other.AverageBytesPerSec) return false;
            // Unknown fields count toward equality, so two messages with the same known values but
            // different unrecognised data compare unequal.
            return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XOR-combines the hashes of set fields, starting from 1. Fields at their default are
        /// skipped, which keeps the hash consistent with Equals for empty messages.
        /// </summary>
        public override int GetHashCode() {
            int hash = 1;
            if (waveFormatExtensible_ != null) hash ^= WaveFormatExtensible.GetHashCode();
            if (EncodedSamplesPerSec != 0) hash ^= EncodedSamplesPerSec.GetHashCode();
            if (EncodedChannelCount != 0) hash ^= EncodedChannelCount.GetHashCode();
            if (AverageBytesPerSec != 0) hash ^= AverageBytesPerSec.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString() {
            // Gives the message's JSON text for logging and debugging; this output is not the
            // binary wire form.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields in ascending field-number order and skips any field at its default, then
        /// appends unknown fields. CalculateSize must count exactly these bytes.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (waveFormatExtensible_ != null) {
                // Tag 10 is (field 1 << 3) | wire type 2, the length-delimited type used for an
                // embedded message; WriteMessage then writes the length prefix and the body.
                output.WriteRawTag(10);
                output.WriteMessage(WaveFormatExtensible);
            }
            if (EncodedSamplesPerSec != 0) {
                // Tag 16 is (field 2 << 3) | wire type 0, the varint type; 24 and 32 below follow
                // the same pattern for fields 3 and 4.
                output.WriteRawTag(16);
                output.WriteUInt32(EncodedSamplesPerSec);
            }
            if (EncodedChannelCount != 0) {
                output.WriteRawTag(24);
                output.WriteUInt32(EncodedChannelCount);
            }
            if (AverageBytesPerSec != 0) {
                output.WriteRawTag(32);
                output.WriteUInt32(AverageBytesPerSec);
            }
            // Unknown fields go out last, after the known fields, as the raw bytes captured while
            // parsing.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        /// <summary>
        /// Must match WriteTo byte for byte, because an enclosing message's length prefix is taken
        /// from this value.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (waveFormatExtensible_ != null) {
                // The leading 1 is the single tag byte; every field number here is below 16, so
                // its tag fits in one varint byte. ComputeMessageSize adds the length prefix and
                // the body.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(WaveFormatExtensible);
            }
            if (EncodedSamplesPerSec != 0) {
                // Example: EncodedSamplesPerSec = 48000 needs a 3-byte varint (48000 lies between
                // 2^14 and 2^21), so the field costs 1 + 3 = 4 bytes.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EncodedSamplesPerSec);
            }
            if (EncodedChannelCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EncodedChannelCount);
            }
            if (AverageBytesPerSec != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AverageBytesPerSec);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Field-wise merge following proto3 rules. A null argument does nothing, a set submessage
        /// merges recursively, and a non-zero scalar overwrites the current value.
        /// </summary>
        public void MergeFrom(proto_WaveFormatExtensibleIEC61937 other) {
            if (other == null) {
                return;
            }
            // Merges into the existing submessage instead of replacing it, so nested fields
            // already set here and left at default in the other message are kept.
            if (other.waveFormatExtensible_ != null) {
                if (waveFormatExtensible_ == null) {
                    WaveFormatExtensible = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible();
                }
                WaveFormatExtensible.MergeFrom(other.WaveFormatExtensible);
            }
            // A zero in the other message counts as unset, so merging can never reset a non-zero
            // value back to 0.
            if (other.EncodedSamplesPerSec != 0) {
                EncodedSamplesPerSec = other.EncodedSamplesPerSec;
            }
            if (other.EncodedChannelCount != 0) {
                EncodedChannelCount = other.EncodedChannelCount;
            }
            if (other.AverageBytesPerSec != 0) {
                AverageBytesPerSec = other.AverageBytesPerSec;
            }
            // Appends the other message's unknown fields to this one's, creating the set if this
            // message had none.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Reads tag/value pairs until ReadTag returns 0 at the end of the input or of the current
        /// length-limited submessage. Fields may arrive in any order and may repeat.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    // Any tag not matched below goes here, including a known field number sent
                    // with an unexpected wire type, such as field 2 as tag 18. It is stored as
                    // unknown rather than rejected.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    // A repeated occurrence of field 1 merges into the submessage already read
                    // instead of replacing it, as the protobuf rules for embedded messages
                    // require.
                    case 10: {
                        if (waveFormatExtensible_ == null) {
                            WaveFormatExtensible = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible();
                        }
                        // ReadMessage reads the length prefix, limits the stream to that many
                        // bytes, and calls the submessage's MergeFrom inside that limit.
                        input.ReadMessage(WaveFormatExtensible);
                        break;
                    }
                    // For scalar fields, the last value on the wire wins when the same tag appears
                    // more than once.
                    case 16: {
                        EncodedSamplesPerSec = input.ReadUInt32();
                        break;
                    }
                    case 24: {
                        EncodedChannelCount = input.ReadUInt32();
                        break;
                    }
                    case 32: {
                        AverageBytesPerSec = input.ReadUInt32();
                        break;
                    }
                }
            }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the proto_WaveFormatExtensibleIEC61937 message type.</summary>
        public static class Types {
            /// <summary>
            /// Middle message: an optional base-format submessage, two uint fields and a string.
            /// The same clone, equality, size, write and merge pattern as the outer class, extended
            /// with string handling.
            /// </summary>
            public sealed class proto_WaveFormatExtensible : pb::IMessage<proto_WaveFormatExtensible> {
                private static readonly pb::MessageParser<proto_WaveFormatExtensible> _parser = new pb::MessageParser<proto_WaveFormatExtensible>(() => new proto_WaveFormatExtensible());
                private pb::UnknownFieldSet _unknownFields;

                public static pb::MessageParser<proto_WaveFormatExtensible> Parser { get { return _parser; } }

                public static pbr::MessageDescriptor Descriptor {
                    // The first type nested inside the outer message's descriptor; its position
                    // must match the schema's nested declaration order.
                    get { return proto_WaveFormatExtensibleIEC61937.Descriptor.NestedTypes[0]; }
                }

                pbr::MessageDescriptor pb::IMessage.Descriptor {
                    get { return Descriptor; }
                }

                public proto_WaveFormatExtensible() {
                }

                /// <summary>
                /// Deep-copies the nested base-format message. The string is copied by reference,
                /// which is enough because .NET strings are immutable.
                /// </summary>
                public proto_WaveFormatExtensible(proto_WaveFormatExtensible other) : this() {
                    waveFormatEx_ = other.waveFormatEx_ != null ? other.waveFormatEx_.Clone() : null;
                    samples_ = other.samples_;
                    channelMask_ = other.channelMask_;
                    subFormat_ = other.subFormat_;
                    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                public proto_WaveFormatExtensible Clone() {
                    return new proto_WaveFormatExtensible(this);
                }

                /// <summary>Field number for the "wave_format_ex" field.</summary>
                public const int WaveFormatExFieldNumber = 1;
                /// <summary>
                /// Null means absent; CalculateSize, WriteTo and both MergeFrom overloads all check
                /// for null before touching it.
                /// </summary>
                private proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx waveFormatEx_;

                public proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx WaveFormatEx {
                    get { return waveFormatEx_; }
                    set {
                        waveFormatEx_ = value;
                    }
                }

                /// <summary>Field number for the "samples" field.</summary>
                public const int SamplesFieldNumber = 2;
                private uint samples_;

                public uint Samples {
                    get { return samples_; }
                    set {
                        samples_ = value;
                    }
                }

                /// <summary>Field number for the "channel_mask" field.</summary>
                public const int ChannelMaskFieldNumber = 3;
                private uint channelMask_;

                public uint ChannelMask {
                    get { return channelMask_; }
                    set {
                        channelMask_ = value;
                    }
                }

                /// <summary>Field number for the "sub_format" field.</summary>
                public const int SubFormatFieldNumber = 4;
                /// <summary>
                /// Starts as the empty string instead of null, so Length checks elsewhere never
                /// meet a null; empty is the proto3 default and is not written.
                /// </summary>
                private string subFormat_ = "";

                public string SubFormat {
                    get { return subFormat_; }
                    set {
                        // CheckNotNull throws ArgumentNullException for null, which keeps the
                        // field non-null; clear it by assigning "" instead.
                        subFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }

                public override bool Equals(object other) {
                    return Equals(other as proto_WaveFormatExtensible);
                }
                /// <summary>
                /// Same shape as the outer Equals: null gives false, the same reference gives true,
                /// then each field is compared, and the unknown fields are compared last.
                /// </summary>
                public bool Equals(proto_WaveFormatExtensible other) {
                    if (ReferenceEquals(other, null)) {
                        return false;
                    }
                    if (ReferenceEquals(other, this)) {
                        return true;
                    }
                    if (!object.Equals(WaveFormatEx, other.WaveFormatEx)) return false;
                    if (Samples != other.Samples) return false;
                    if (ChannelMask != other.ChannelMask) return false;
                    // The string != operator compares ordinally, character by character, so a
                    // difference in case counts as a difference.
                    if (SubFormat != other.SubFormat) return false;
                    return Equals(_unknownFields, other._unknownFields);
                }

                /// <summary>
                /// SubFormat only joins the hash when it is non-empty, in step with WriteTo leaving
                /// empty strings off the wire.
                /// </summary>
                public override int GetHashCode() {
                    int hash = 1;
                    if (waveFormatEx_ != null) hash ^= WaveFormatEx.GetHashCode();
                    if (Samples != 0) hash ^= Samples.GetHashCode();
                    if (ChannelMask != 0) hash ^= ChannelMask.GetHashCode();
                    // The check uses Length rather than a null test because the setter never
                    // stores null.
                    if (SubFormat.Length != 0) hash ^= SubFormat.GetHashCode();
                    if (_unknownFields != null) {
                        hash ^= _unknownFields.GetHashCode();
                    }
                    return hash;
                }

                public override string ToString() {
                    return pb::JsonFormatter.ToDiagnosticString(this);
                }

                /// <summary>
                /// Writes fields 1 to 4 in order, skipping null, zero and empty values, then
                /// appends any unknown fields.
                /// </summary>
                public void WriteTo(pb::CodedOutputStream output) {
                    if (waveFormatEx_ != null) {
                        output.WriteRawTag(10);
                        output.WriteMessage(WaveFormatEx);
                    }
                    if (Samples != 0) {
                        output.WriteRawTag(16);
                        output.WriteUInt32(Samples);
                    }
                    if (ChannelMask != 0) {
                        output.WriteRawTag(24);
                        output.WriteUInt32(ChannelMask);
                    }
                    if (SubFormat.Length != 0) {
                        // Tag 34 is (field 4 << 3) | wire type 2; WriteString writes the UTF-8
                        // byte count and then the bytes.
                        output.WriteRawTag(34);
                        output.WriteString(SubFormat);
                    }
                    if (_unknownFields != null) {
                        _unknownFields.WriteTo(output);
                    }
                }

                /// <summary>
                /// Must agree with WriteTo. Each field costs one tag byte plus its encoded payload.
                /// </summary>
                public int CalculateSize() {
                    int size = 0;
                    if (waveFormatEx_ != null) {
                        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WaveFormatEx);
                    }
                    if (Samples != 0) {
                        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Samples);
                    }
                    if (ChannelMask != 0) {
                        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChannelMask);
                    }
                    if (SubFormat.Length != 0) {
                        // ComputeStringSize counts the UTF-8 bytes plus their varint length
                        // prefix. Example: a 36-character ASCII string is 36 bytes with a 1-byte
                        // prefix, so the field costs 1 + 1 + 36 = 38 bytes.
                        size += 1 + pb::CodedOutputStream.ComputeStringSize(SubFormat);
                    }
                    if (_unknownFields != null) {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                /// <summary>
                /// Proto3 merge: a submessage merges recursively, and a non-zero scalar or
                /// non-empty string replaces the current value.
                /// </summary>
                public void MergeFrom(proto_WaveFormatExtensible other) {
                    if (other == null) {
                        return;
                    }
                    if (other.waveFormatEx_ != null) {
                        if (waveFormatEx_ == null) {
                            WaveFormatEx = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx();
                        }
                        WaveFormatEx.MergeFrom(other.WaveFormatEx);
                    }
                    if (other.Samples != 0) {
                        Samples = other.Samples;
                    }
                    if (other.ChannelMask != 0) {
                        ChannelMask = other.ChannelMask;
                    }
                    // An empty string counts as unset here, so merging cannot clear a sub-format
                    // that is already set.
                    if (other.SubFormat.Length != 0) {
                        SubFormat = other.SubFormat;
                    }
                    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                /// <summary>
                /// Stream parse loop; the switch cases match the tag values that WriteTo emits.
                /// </summary>
                public void MergeFrom(pb::CodedInputStream input) {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                        switch(tag) {
                            default:
                                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                break;
                            case 10: {
                                if (waveFormatEx_ == null) {
                                    WaveFormatEx = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx();
                                }
                                input.ReadMessage(WaveFormatEx);
                                break;
                            }
                            case 16: {
                                Samples = input.ReadUInt32();
                                break;
                            }
                            case 24: {
                                ChannelMask = input.ReadUInt32();
                                break;
                            }
                            case 34: {
                                // ReadString decodes the length-prefixed UTF-8 bytes. The property
                                // setter accepts the result because ReadString returns a string
                                // and never null.
                                SubFormat = input.ReadString();
                                break;
                            }
                        }
                    }
                }

                #region Nested types
                /// <summary>Container for nested types declared in the proto_WaveFormatExtensible message type.</summary>
                public static class Types {
                    /// <summary>
                    /// Innermost message: six plain uint fields with no submessages or strings, so
                    /// the copy constructor and both merges need no null checks on known fields.
                    /// </summary>
                    public sealed class proto_WaveFormatEx : pb::IMessage<proto_WaveFormatEx> {
                        private static readonly pb::MessageParser<proto_WaveFormatEx> _parser = new pb::MessageParser<proto_WaveFormatEx>(() => new proto_WaveFormatEx());
                        private pb::UnknownFieldSet _unknownFields;

                        public static pb::MessageParser<proto_WaveFormatEx> Parser { get { return _parser; } }

                        public static pbr::MessageDescriptor Descriptor {
                            // The first type nested inside the middle message's descriptor,
                            // reached through a chain of two NestedTypes lookups from the file
                            // descriptor.
                            get { return proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Descriptor.NestedTypes[0]; }
                        }

                        pbr::MessageDescriptor pb::IMessage.Descriptor {
                            get { return Descriptor; }
                        }

                        public proto_WaveFormatEx() {
                        }

                        /// <summary>
                        /// Every known field is a value type, so the copy is complete once the
                        /// unknown-field set has been cloned.
                        /// </summary>
                        public proto_WaveFormatEx(proto_WaveFormatEx other) : this() {
                            formatTag_ = other.formatTag_;
                            channels_ = other.channels_;
                            samplesPerSec_ = other.samplesPerSec_;
                            avgBytesPerSec_ = other.avgBytesPerSec_;
                            blockAlign_ = other.blockAlign_;
                            bitsPerSample_ = other.bitsPerSample_;
                            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                        }

                        public proto_WaveFormatEx Clone() {
                            return new proto_WaveFormatEx(this);
                        }

                        /// <summary>Field number for the "format_tag" field.</summary>
                        public const int FormatTagFieldNumber = 1;
                        /// <summary>
                        /// A uint on the wire, so any value up to uint.MaxValue round-trips. Zero
                        /// means unset and is never written.
                        /// </summary>
                        private uint formatTag_;

                        public uint FormatTag {
                            get { return formatTag_; }
                            set {
                                formatTag_ = value;
                            }
                        }

                        /// <summary>Field number for the "channels" field.</summary>
                        public const int ChannelsFieldNumber = 2;
                        private uint channels_;

                        public uint Channels {
                            get { return channels_; }
                            set {
                                channels_ = value;
                            }
                        }

                        /// <summary>Field number for the "samples_per_sec" field.</summary>
                        public const int SamplesPerSecFieldNumber = 3;
                        private uint samplesPerSec_;

                        public uint SamplesPerSec {
                            get { return samplesPerSec_; }
                            set {
                                samplesPerSec_ = value;
                            }
                        }

                        /// <summary>Field number for the "avg_bytes_per_sec" field.</summary>
                        public const int AvgBytesPerSecFieldNumber = 4;
                        private uint avgBytesPerSec_;

                        public uint AvgBytesPerSec {
                            get { return avgBytesPerSec_; }
                            set {
                                avgBytesPerSec_ = value;
                            }
                        }

                        /// <summary>Field number for the "block_align" field.</summary>
                        public const int BlockAlignFieldNumber = 5;
                        private uint blockAlign_;

                        public uint BlockAlign {
                            get { return blockAlign_; }
                            set {
                                blockAlign_ = value;
                            }
                        }

                        /// <summary>Field number for the "bits_per_sample" field.</summary>
                        public const int BitsPerSampleFieldNumber = 6;
                        private uint bitsPerSample_;

                        public uint BitsPerSample {
                            get { return bitsPerSample_; }
                            set {
                                bitsPerSample_ = value;
                            }
                        }

                        public override bool Equals(object other) {
                            return Equals(other as proto_WaveFormatEx);
                        }
                        /// <summary>
                        /// Compares all six scalars and then the unknown fields; a mismatch in any
                        /// one returns false immediately.
                        /// </summary>
                        public bool Equals(proto_WaveFormatEx other) {
                            if (ReferenceEquals(other, null)) {
                                return false;
                            }
                            if (ReferenceEquals(other, this)) {
                                return true;
                            }
                            if (FormatTag != other.FormatTag) return false;
                            if (Channels != other.Channels) return false;
                            if (SamplesPerSec != other.SamplesPerSec) return false;
                            if (AvgBytesPerSec != other.AvgBytesPerSec) return false;
                            if (BlockAlign != other.BlockAlign) return false;
                            if (BitsPerSample != other.BitsPerSample) return false;
                            return Equals(_unknownFields, other._unknownFields);
                        }

                        /// <summary>
                        /// Fields equal to 0 leave the hash unchanged, so a default-constructed
                        /// instance always hashes to 1 when it has no unknown fields.
                        /// </summary>
                        public override int GetHashCode() {
                            int hash = 1;
                            if (FormatTag != 0) hash ^= FormatTag.GetHashCode();
                            if (Channels != 0) hash ^= Channels.GetHashCode();
                            if (SamplesPerSec != 0) hash ^= SamplesPerSec.GetHashCode();
                            if (AvgBytesPerSec != 0) hash ^= AvgBytesPerSec.GetHashCode();
                            if (BlockAlign != 0) hash ^= BlockAlign.GetHashCode();
                            if (BitsPerSample != 0) hash ^= BitsPerSample.GetHashCode();
                            if (_unknownFields != null) {
                                hash ^= _unknownFields.GetHashCode();
                            }
                            return hash;
                        }

                        public override string ToString() {
                            return pb::JsonFormatter.ToDiagnosticString(this);
                        }

                        /// <summary>
                        /// Six consecutive varint fields, each written only when non-zero, with
                        /// tags 8, 16, 24, 32, 40 and 48, which are (n &lt;&lt; 3) | 0 for field
                        /// numbers n from 1 to 6.
                        /// </summary>
                        public void WriteTo(pb::CodedOutputStream output) {
                            if (FormatTag != 0) {
                                // Tag 8 is field 1 with wire type 0 (varint). Values below 128
                                // take one byte, so a small value costs 2 bytes in total.
                                output.WriteRawTag(8);
                                output.WriteUInt32(FormatTag);
                            }
                            if (Channels != 0) {
                                output.WriteRawTag(16);
                                output.WriteUInt32(Channels);
                            }
                            if (SamplesPerSec != 0) {
                                output.WriteRawTag(24);
                                output.WriteUInt32(SamplesPerSec);
                            }
                            if (AvgBytesPerSec != 0) {
                                output.WriteRawTag(32);
                                output.WriteUInt32(AvgBytesPerSec);
                            }
                            if (BlockAlign != 0) {
                                output.WriteRawTag(40);
                                output.WriteUInt32(BlockAlign);
                            }
                            if (BitsPerSample != 0) {
                                output.WriteRawTag(48);
                                output.WriteUInt32(BitsPerSample);
                            }
                            if (_unknownFields != null) {
                                _unknownFields.WriteTo(output);
                            }
                        }

                        /// <summary>
                        /// Sums 1 tag byte plus the varint length of each non-zero field. Example:
                        /// values 1, 2 and 48000 in three fields give 2 + 2 + 4 = 8 bytes.
                        /// </summary>
                        public int CalculateSize() {
                            int size = 0;
                            if (FormatTag != 0) {
                                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FormatTag);
                            }
                            if (Channels != 0) {
                                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Channels);
                            }
                            if (SamplesPerSec != 0) {
                                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SamplesPerSec);
                            }
                            if (AvgBytesPerSec != 0) {
                                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AvgBytesPerSec);
                            }
                            if (BlockAlign != 0) {
                                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BlockAlign);
                            }
                            if (BitsPerSample != 0) {
                                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BitsPerSample);
                            }
                            if (_unknownFields != null) {
                                size += _unknownFields.CalculateSize();
                            }
                            return size;
                        }

                        /// <summary>
                        /// Copies each non-zero scalar from the other message; zero values in the
                        /// other message leave this one's values unchanged.
                        /// </summary>
                        public void MergeFrom(proto_WaveFormatEx other) {
                            if (other == null) {
                                return;
                            }
                            if (other.FormatTag != 0) {
                                FormatTag = other.FormatTag;
                            }
                            if (other.Channels != 0) {
                                Channels = other.Channels;
                            }
                            if (other.SamplesPerSec != 0) {
                                SamplesPerSec = other.SamplesPerSec;
                            }
                            if (other.AvgBytesPerSec != 0) {
                                AvgBytesPerSec = other.AvgBytesPerSec;
                            }
                            if (other.BlockAlign != 0) {
                                BlockAlign = other.BlockAlign;
                            }
                            if (other.BitsPerSample != 0) {
                                BitsPerSample = other.BitsPerSample;
                            }
                            // Keeps unknown fields from both messages, with this message's entries
                            // first and the other's added after them.
                            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                        }

                        /// <summary>
                        /// Reads varint fields 1 to 6 by tag until the end of input. Anything else,
                        /// including a length-delimited value on a known field number, goes to the
                        /// unknown set.
                        /// </summary>
                        public void MergeFrom(pb::CodedInputStream input) {
                            uint tag;
                            while ((tag = input.ReadTag()) != 0) {
                                switch(tag) {
                                    // Unrecognised tags are kept rather than dropped, so data
                                    // written under a newer schema survives a parse and rewrite
                                    // through this class.
                                    default:
                                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                        break;
                                    case 8: {
                                        FormatTag = input.ReadUInt32();
                                        break;
                                    }
                                    case 16: {
                                        Channels = input.ReadUInt32();
                                        break;
                                    }
                                    case 24: {
                                        SamplesPerSec = input.ReadUInt32();
                                        break;
                                    }
                                    case 32: {
                                        AvgBytesPerSec = input.ReadUInt32();
                                        break;
                                    }
                                    case 40: {
                                        BlockAlign = input.ReadUInt32();
                                        break;
                                    }
                                    // Tag 48 is field 6 as a varint. A repeated tag overwrites the
                                    // earlier value instead of accumulating.
                                    case 48: {
                                        BitsPerSample = input.ReadUInt32();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
    }
    #endregion

}

#endregion Designer generated code
