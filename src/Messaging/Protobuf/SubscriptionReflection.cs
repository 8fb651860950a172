/*
 * Exposes the file descriptor for a message schema as one static, read-only descriptor property.
 * The static constructor builds it once, the first time the class is used. It decodes an embedded
 * base64 descriptor, links it to the descriptor from SensorInfoReflection, and registers two
 * message classes with their parsers and property names. Other code reaches message metadata
 * through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IXVEVO.Cylaria.Messaging.Protobuf {

  /// <summary>Holder for reflection information generated from Subscription.proto</summary>
  public static class SubscriptionReflection {

    #region Descriptor
    /// <summary>File descriptor for Subscription.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set exactly once, by the static constructor, before Descriptor can be read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static SubscriptionReflection() {
      // The concatenated base64 text is a serialized schema description. Its dependency array and
      // the type list below must stay in the order the schema declares them.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJTdWJzY3JpcHRpb24ucHJvdG8SD0hQLk9tbmljZXB0LkFiaRoQU2Vuc29y",
            "SW5mby5wcm90byKJAQoScHJvdG9fU3Vic2NyaXB0aW9uEhMKC21lc3NhZ2VU",
            "eXBlGAEgASgNEjUKCnNlbnNvckluZm8YAiABKAsyIS5IUC5PbW5pY2VwdC5B",
            "YmkucHJvdG9fU2Vuc29ySW5mbxIOCgZzZW5kZXIYAyABKAkSFwoPdmVyc2lv",
            "blNlbWFudGljGAQgASgJIlQKFnByb3RvX1N1YnNjcmlwdGlvbkxpc3QSOgoN",
            "c3Vic2NyaXB0aW9ucxgBIAMoCzIjLkhQLk9tbmljZXB0LkFiaS5wcm90b19T",
            "dWJzY3JpcHRpb25CIaoCHkhQLk9tbmljZXB0Lk1lc3NhZ2luZy5Qcm90b2J1",
            "ZmIGcHJvdG8z"));
      // Each GeneratedClrTypeInfo ties a schema message, by position, to a CLR type, its parser
      // and its property names. The names must match the schema's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::IXVEVO.Cylaria.Messaging.Protobuf.SensorInfoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_Subscription.Parser, new[]{ "MessageType", "SensorInfo", "Sender", "VersionSemantic" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionList), global::IXVEVO.Cylaria.Messaging.Protobuf.proto_SubscriptionList.Parser, new[]{ "Subscriptions" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
