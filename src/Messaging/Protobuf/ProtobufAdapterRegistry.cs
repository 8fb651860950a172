/*
 * Maps domain message types to the adapters that convert them to and from protobuf messages, and
 * numeric message-type ids to the parsers that read protobuf bytes. Sending goes from a domain
 * object through Transform<T>(object) to Serialize; receiving goes from Deserialize(id, stream) to
 * Transform<T>(IMessage). A receiver picks its parser by the MessageType that the sender's adapter
 * reported through GetMessageType<T>. So a new message kind needs an adapter entry and also a
 * parser entry under that adapter's id. Both tables are filled in the constructor, and this class
 * only reads them afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    /// <summary>
    /// The tables are protected, so a subclass can add or replace entries. Each public lookup
    /// validates its key first and throws SerializationError on a miss.
    /// </summary>
    public class ProtobufAdapterRegistry : IAdapterRegistry
    {
        /// <summary>
        /// Keyed by the domain CLR type. Each adapter's DomainType must equal its key, or
        /// ValidateTypeAdapter rejects it.
        /// </summary>
        protected Dictionary<Type, ISerializerAdapter> m_adapters;
        /// <summary>
        /// Keyed by MessageTypes ids. The PackageDeclaration parser under ABI_MESSAGE_DECLARATION
        /// is the one ProtobufMessageFactory uses to read every header.
        /// </summary>
        protected Dictionary<uint, MessageParser> m_parsers;

        public ProtobufAdapterRegistry()
        {
            // The PackageDeclaration entry is needed for every message, whatever its body type,
            // because the factory converts each header through it.
            m_adapters = new Dictionary<Type, ISerializerAdapter>{
                { typeof(PackageDeclaration), new PackageDeclarationProtobufAdapter()},
                { typeof(TestPackage), new TestPackageProtobufAdapter()},
                { typeof(EyeTracking), new EyeTrackingProtobufAdapter()},
                { typeof(EyeTrackingFrame), new EyeTrackingFrameProtobufAdapter()},
                { typeof(HeartRate), new HeartRateProtobufAdapter()},
                { typeof(ModuleControlSignal), new ModuleControlSignalProtobufAdapter()},
                { typeof(SessionControlSignal), new SessionControlSignalProtobufAdapter()},
                { typeof(ByteMessage), new ByteMessageProtobufAdapter()},
                { typeof(PPG), new PPGProtobufAdapter()},
                { typeof(PPGFrame), new PPGFrameProtobufAdapter()},
                { typeof(Expression), new ExpressionProtobufAdapter()},
                { typeof(ExpressionFrame), new ExpressionFrameProtobufAdapter()},
                { typeof(CognitiveLoadInputFeature), new CognitiveLoadInputFeatureProtobufAdapter()},
                { typeof(CognitiveLoad), new CognitiveLoadProtobufAdapter()},
                { typeof(SubscriptionList), new SubscriptionListProtobufAdapter()},
                { typeof(FacialEMG), new FacialEMGProtobufAdapter()},
                { typeof(FacialEMGFrame), new FacialEMGFrameProtobufAdapter()},
                { typeof(VSync), new VSyncProtobufAdapter()},
                { typeof(SceneColor), new SceneColorProtobufAdapter()},
                { typeof(SceneColorFrame), new SceneColorFrameProtobufAdapter()},
                { typeof(DataVaultAction), new DataVaultActionProtobufAdapter()},
                { typeof(DataVaultResult), new DataVaultResultProtobufAdapter()},
                { typeof(ConnectionStatusSignal), new ConnectionStatusSignalProtobufAdapter()},
                { typeof(ConnectionInfo), new ConnectionInfoProtobufAdapter()},
                { typeof(ConnectionInfoQuery), new ConnectionInfoQueryProtobufAdapter()},
                { typeof(HeartRateVariability), new HeartRateVariabilityProtobufAdapter()},
                { typeof(CameraImage), new CameraImageProtobufAdapter()},
                { typeof(IMU), new IMUProtobufAdapter()},
                { typeof(IMUFrame), new IMUFrameProtobufAdapter()},
                { typeof(Audio), new AudioProtobufAdapter()},
                { typeof(AudioFrame), new AudioFrameProtobufAdapter()},
                { typeof(SubscriptionResultList), new SubscriptionResultListProtobufAdapter()},
                { typeof(SubscriptionAuth), new SubscriptionAuthProtobufAdapter()},
            };

            // These keys must match the MessageType values the adapters report, since the id
            // written into a header is later used to choose the parser.
            m_parsers = new Dictionary<uint, MessageParser>{
                { MessageTypes.ABI_MESSAGE_DECLARATION, proto_PackageDeclaration.Parser },
                { MessageTypes.ABI_MESSAGE_TEST_PACKAGE, proto_TestPackage.Parser },
                { MessageTypes.ABI_MESSAGE_EYE_TRACKING, proto_EyeTracking.Parser },
                { MessageTypes.ABI_MESSAGE_EYE_TRACKING_FRAME, proto_EyeTrackingFrame.Parser },
                { MessageTypes.ABI_MESSAGE_HEART_RATE, proto_HeartRate.Parser },
                { MessageTypes.ABI_MESSAGE_MODULE_CONTROL_SIGNAL, proto_ModuleControlSignal.Parser },
                { MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL, proto_SessionControlSignal.Parser },
                { MessageTypes.ABI_MESSAGE_BYTE_MESSAGE, proto_ByteMessage.Parser },
                { MessageTypes.ABI_MESSAGE_PPG, proto_PPG.Parser },
                { MessageTypes.ABI_MESSAGE_PPG_FRAME, proto_PPGFrame.Parser },
                { MessageTypes.ABI_MESSAGE_EXPRESSION, proto_Expression.Parser },
                { MessageTypes.ABI_MESSAGE_EXPRESSION_FRAME, proto_ExpressionFrame.Parser },
                { MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD, proto_CognitiveLoad.Parser },
                { MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD_INPUT_FEATURE, proto_CognitiveLoadInputFeature.Parser },
                { MessageTypes.ABI_MESSAGE_SUBSCRIPTION_LIST, proto_SubscriptionList.Parser },
                { MessageTypes.ABI_MESSAGE_FACIAL_EMG, proto_FacialEMG.Parser },
                { MessageTypes.ABI_MESSAGE_FACIAL_EMG_FRAME, proto_FacialEMGFrame.Parser },
                { MessageTypes.ABI_MESSAGE_VSYNC, proto_VSync.Parser },
                { MessageTypes.ABI_MESSAGE_SCENE_COLOR, proto_SceneColor.Parser },
                { MessageTypes.ABI_MESSAGE_SCENE_COLOR_FRAME, proto_SceneColorFrame.Parser },
                { MessageTypes.ABI_MESSAGE_DATA_VAULT_ACTION, proto_DataVaultAction.Parser },
                { MessageTypes.ABI_MESSAGE_DATA_VAULT_RESULT, proto_DataVaultResult.Parser },
                { MessageTypes.ABI_MESSAGE_CONNECTION_STATUS_SIGNAL, proto_ConnectionStatusSignal.Parser },
                { MessageTypes.ABI_MESSAGE_CONNECTION_INFO, proto_ConnectionInfo.Parser },
                { MessageTypes.ABI_MESSAGE_CONNECTION_INFO_QUERY, proto_ConnectionInfoQuery.Parser },
                { MessageTypes.ABI_MESSAGE_HEART_RATE_VARIABILITY, proto_HeartRateVariability.Parser },
                { MessageTypes.ABI_MESSAGE_CAMERA_IMAGE, proto_CameraImage.Parser },
                { MessageTypes.ABI_MESSAGE_IMU, proto_IMU.Parser },
                { MessageTypes.ABI_MESSAGE_IMU_FRAME, proto_IMUFrame.Parser },
                { MessageTypes.ABI_MESSAGE_AUDIO, proto_Audio.Parser },
                { MessageTypes.ABI_MESSAGE_AUDIO_FRAME, proto_AudioFrame.Parser },
                { MessageTypes.ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST, proto_SubscriptionResultList.Parser },
                { MessageTypes.ABI_MESSAGE_SUBSCRIPTION_AUTH, proto_SubscriptionAuth.Parser },
            };
        }

        /// <summary>
        /// Turns a missing id into SerializationError instead of the KeyNotFoundException the
        /// dictionary indexer would throw.
        /// </summary>
        protected void ValidateParser(uint key)
        {
            if (!m_parsers.ContainsKey(key))
            {
                throw new SerializationError("No parser exists for type=" + key);
            }
        }

        /// <summary>
        /// Runs two checks. The type must be registered, and the registered adapter must declare
        /// that same type as its DomainType, which catches an adapter filed under the wrong key.
        /// </summary>
        protected void ValidateTypeAdapter(System.Type key)
        {
            if (!m_adapters.ContainsKey(key))
            {
                throw new SerializationError("No adapter exists for type=" + key);
            }

            if (m_adapters[key].DomainType != key)
            {
                throw new SerializationError("Malformed adapter exists for type=" + key);
            }
        }

        /// <summary>
        /// Converts a domain object to protobuf: the adapter for T receives the object and returns
        /// its protobuf form. T alone selects the adapter, so an object of another type still
        /// reaches T's adapter.
        /// </summary>
        public IMessage Transform<T>(object obj)
        {
            Type type = typeof(T);
            ValidateTypeAdapter(type);
            return m_adapters[type]?.TransformType(obj);
        }

        /// <summary>
        /// Converts protobuf to a domain object. The adapter's result is cast to T, so an adapter
        /// that returns some other type causes an InvalidCastException here.
        /// </summary>
        public T Transform<T>(IMessage obj)
        {
            Type type = typeof(T);
            ValidateTypeAdapter(type);
            return (T)m_adapters[type]?.TransformType(obj);
        }

        /// <summary>
        /// ParseFrom reads the stream to its end, so the caller must pass a stream bounded to
        /// exactly one message, as the factory does with its MemoryStream slices.
        /// </summary>
        public IMessage Deserialize(uint type, Stream stream)
        {
            ValidateParser(type);
            return m_parsers[type]?.ParseFrom(stream);
        }

        /// <summary>
        /// Casts the parsed message. With T = IMessage the cast always succeeds.
        /// </summary>
        public T Deserialize<T>(uint type, Stream stream) where T : IMessage
        {
            return (T)(Deserialize(type, stream));
        }

        /// <summary>
        /// A null message writes nothing. Otherwise the message's bytes go at the stream's current
        /// position, with no length prefix.
        /// </summary>
        public void Serialize(IMessage obj, Stream stream)
        {
            if (obj != null)
            {
                obj.WriteTo(stream);
            }
        }

        /// <summary>
        /// Returns the numeric id that the factory writes into PackageDeclaration.MessageType.
        /// ValidateTypeAdapter throws first for an unregistered T.
        /// </summary>
        public uint GetMessageType<T>()
        {
            Type type = typeof(T);
            ValidateTypeAdapter(type);
            if (m_adapters.ContainsKey(type))
            {
                return m_adapters[type].MessageType;
            }
            throw new SerializationError("Invalid type given for serialization");
        }
    }
}
