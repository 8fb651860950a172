/*
 * Declares protobuf enums for channel role, connection layer, process layer, serialization layer,
 * transport layer and eye side. Each member carries OriginalNameAttribute, which Google.Protobuf
 * reflection uses to map the C# member to its schema name, for example PCrServer to p_CR_SERVER.
 * Zero is the uninitialized or unknown member in every enum, and this matters because protobuf
 * reads an absent enum field as zero.
 */
namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    /// <summary>
    /// Simple server and simple client are separate roles with their own numbers, 3 and 4, rather
    /// than variants of 1 and 2.
    /// </summary>
    public enum proto_ChannelRole
    {
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CR_UNINITIALIZED")]
        PCrUninitialized = 0,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CR_SERVER")]
        PCrServer = 1,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CR_CLIENT")]
        PCrClient = 2,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CR_SIMPLE_SERVER")]
        PCrSimpleServer = 3,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CR_SIMPLE_CLIENT")]
        PCrSimpleClient = 4,
    }

    public enum proto_ConnectionLayer
    {
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CL_UNINITIALIZED")]
        PClUninitialized = 0,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CL_LEGACY")]
        PClLegacy = 1,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CL_SYNC")]
        PClSync = 2,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_CL_TEST")]
        PClTest = 3,
    }

    public enum proto_ProcessLayer
    {
        /// <summary>
        /// The zero member here is spelled Uninitiated, unlike the Uninitialized used in the other
        /// layer enums, which matters when searching for it by name.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_PL_UNINITIATED")]
        PPlUninitiated = 0,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_PL_CLIENT")]
        PPlClient = 1,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_PL_SERVER")]
        PPlServer = 2,
    }

    /// <summary>
    /// Protobuf is the only serialization member besides the zero default.
    /// </summary>
    public enum proto_SerializationLayer
    {
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_SL_UNINITIALIZED")]
        PSlUninitialized = 0,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_SL_PROTOBUF")]
        PSlProtobuf = 1,
    }

    /// <summary>
    /// Each nonzero member pairs a ZMQ socket pattern with an endpoint kind: TCP request-reply, TCP
    /// pair, or in-process pair.
    /// </summary>
    public enum proto_TransportLayer
    {
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_TL_UNINITIALIZED")]
        PTlUninitialized = 0,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_TL_ZMQ_TCP_REQREP")]
        PTlZmqTcpReqrep = 1,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_TL_ZMQ_TCP_PAIR")]
        PTlZmqTcpPair = 2,
        [Google.Protobuf.Reflection.OriginalNameAttribute("p_TL_ZMQ_INPROC_PAIR")]
        PTlZmqInprocPair = 3,
    }

    #region Enums
    /// <summary>
    /// Names and numbers match WhichEye in the Messages namespace one for one, so a numeric cast
    /// between the two keeps the meaning, provided both are kept in step when members are added.
    /// </summary>
    public enum proto_WhichEye {
        [Google.Protobuf.Reflection.OriginalNameAttribute("UNKNOWN")]
        Unknown = 0,
        [Google.Protobuf.Reflection.OriginalNameAttribute("LEFT")]
        Left = 1,
        [Google.Protobuf.Reflection.OriginalNameAttribute("RIGHT")]
        Right = 2,
        [Google.Protobuf.Reflection.OriginalNameAttribute("BOTH")]
        Both = 3,
    }
    #endregion
}
