#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IXVEVO.Cylaria.Messaging.Protobuf {

  public static partial class AudioReflection {
    #region Descriptor
    /// <summary>
    /// Reading this triggers the static constructor, so callers never see the field before it is
    /// assigned.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and not changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static AudioReflection() {
      // A malformed Base64 string throws here, and every later use of the class would then fail
      // with a type-initialization error.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtBdWRpby5wcm90bxIPSFAuT21uaWNlcHQuQWJpGg9UaW1lc3RhbXAucHJv",
            "dG8i0AQKInByb3RvX1dhdmVGb3JtYXRFeHRlbnNpYmxlSUVDNjE5MzcSbAoU",
            "d2F2ZUZvcm1hdEV4dGVuc2libGUYASABKAsyTi5IUC5PbW5pY2VwdC5BYmku",
            "cHJvdG9fV2F2ZUZvcm1hdEV4dGVuc2libGVJRUM2MTkzNy5wcm90b19XYXZl",
            "Rm9ybWF0RXh0ZW5zaWJsZRIcChRlbmNvZGVkU2FtcGxlc1BlclNlYxgCIAEo",
            "DRIbChNlbmNvZGVkQ2hhbm5lbENvdW50GAMgASgNEhoKEmF2ZXJhZ2VCeXRl",
            "c1BlclNlYxgEIAEoDRrkAgoacHJvdG9fV2F2ZUZvcm1hdEV4dGVuc2libGUS",
            "dwoMd2F2ZUZvcm1hdEV4GAEgASgLMmEuSFAuT21uaWNlcHQuQWJpLnByb3Rv",
            "X1dhdmVGb3JtYXRFeHRlbnNpYmxlSUVDNjE5MzcucHJvdG9fV2F2ZUZvcm1h",
            "dEV4dGVuc2libGUucHJvdG9fV2F2ZUZvcm1hdEV4Eg8KB3NhbXBsZXMYAiAB",
            "KA0SEwoLY2hhbm5lbE1hc2sYAyABKA0SEQoJc3ViRm9ybWF0GAQgASgJGpMB",
            "ChJwcm90b19XYXZlRm9ybWF0RXgSEQoJZm9ybWF0VGFnGAEgASgNEhAKCGNo",
            "YW5uZWxzGAIgASgNEhUKDXNhbXBsZXNQZXJTZWMYAyABKA0SFgoOYXZnQnl0",
            "ZXNQZXJTZWMYBCABKA0SEgoKYmxvY2tBbGlnbhgFIAEoDRIVCg1iaXRzUGVy",
            "U2FtcGxlGAYgASgNIq0BCgtwcm90b19BdWRpbxIOCgZidWZmZXIYASABKAwS",
            "WQocd2F2ZUZvcm1hdEV4dGVuc2libGVJRUM2MTkzNxgCIAEoCzIzLkhQLk9t",
            "bmljZXB0LkFiaS5wcm90b19XYXZlRm9ybWF0RXh0ZW5zaWJsZUlFQzYxOTM3",
            "EjMKCXRpbWVzdGFtcBhkIAEoCzIgLkhQLk9tbmljZXB0LkFiaS5wcm90b19U",
            "aW1lc3RhbXAizgEKEHByb3RvX0F1ZGlvRnJhbWUSKgoEZGF0YRgBIAMoCzIc",
            "LkhQLk9tbmljZXB0LkFiaS5wcm90b19BdWRpbxJZChx3YXZlRm9ybWF0RXh0",
            "ZW5zaWJsZUlFQzYxOTM3GAIgASgLMjMuSFAuT21uaWNlcHQuQWJpLnByb3Rv",
            "X1dhdmVGb3JtYXRFeHRlbnNpYmxlSUVDNjE5MzcSMwoJdGltZXN0YW1wGGQg",
            "ASgLMiAuSFAuT21uaWNlcHQuQWJpLnByb3RvX1RpbWVzdGFtcEIhqgIeSFAu",
            "T21uaWNlcHQuTWVzc2FnaW5nLlByb3RvYnVmYgZwcm90bzM="));
      // The CLR type entries must follow the message order in the decoded descriptor, and each
      // name array must follow its message's field order, or reflection binds properties to the
      // wrong fields. The leading null means the file declares no top-level enums, and the three
      // nulls in each entry leave the optional oneof, enum and extension slots empty.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::IXVEVO.Cylaria.Messaging.Protobuf.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_WaveFormatExtensibleIEC61937), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_WaveFormatExtensibleIEC61937.Parser, new[]{ "WaveFormatExtensible", "EncodedSamplesPerSec", "EncodedChannelCount", "AverageBytesPerSec" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Parser, new[]{ "WaveFormatEx", "Samples", "ChannelMask", "SubFormat" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx.Parser, new[]{ "FormatTag", "Channels", "SamplesPerSec", "AvgBytesPerSec", "BlockAlign", "BitsPerSample" }, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Audio), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Audio.Parser, new[]{ "Buffer", "WaveFormatExtensibleIEC61937", "Timestamp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_AudioFrame), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_AudioFrame.Parser, new[]{ "Data", "WaveFormatExtensibleIEC61937", "Timestamp" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
