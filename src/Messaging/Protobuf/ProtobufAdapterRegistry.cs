using System.Collections.Generic;
using System.IO;
using System;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    /// <summary>
    /// Maps domain types to adapters for outgoing messages, and numeric message type ids to parsers
    /// for incoming ones. An adapter's MessageType must match the key of the parser for that type,
    /// or a sent message is parsed as the wrong type.
    /// </summary>
    public class ProtobufAdapterRegistry : IAdapterRegistry
    {
        protected Dictionary<Type, ISerializerAdapter> m_adapters;
        protected Dictionary<uint, MessageParser> m_parsers;

        public ProtobufAdapterRegistry()
        {
            // Adding the same key twice in these initializers throws ArgumentException when the
            // registry is constructed.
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

            // Key 1 is the header parser that ProtobufMessageFactory.ParseMessage asks for by
            // number. The order of the entries has no effect.
            m_parsers = new Dictionary<uint, MessageParser>{
                { 1, proto_PackageDeclaration.Parser },
                { 2, proto_TestPackage.Parser },
                { 9, proto_EyeTracking.Parser },
                { 10, proto_EyeTrackingFrame.Parser },
                { 3, proto_HeartRate.Parser },
                { 6, proto_ModuleControlSignal.Parser },
                { 5, proto_SessionControlSignal.Parser },
                { 16, proto_ByteMessage.Parser },
                { 17, proto_PPG.Parser },
                { 18, proto_PPGFrame.Parser },
                { 19, proto_Expression.Parser },
                { 20, proto_ExpressionFrame.Parser },
                { 21, proto_CognitiveLoad.Parser },
                { 22, proto_CognitiveLoadInputFeature.Parser },
                { 24, proto_SubscriptionList.Parser },
                { 26, proto_FacialEMG.Parser },
                { 27, proto_FacialEMGFrame.Parser },
                { 28, proto_VSync.Parser },
                { 29, proto_SceneColor.Parser },
                { 30, proto_SceneColorFrame.Parser },
                { 31, proto_DataVaultAction.Parser },
                { 32, proto_DataVaultResult.Parser },
                { 33, proto_ConnectionStatusSignal.Parser },
                { 34, proto_ConnectionInfo.Parser },
                { 35, proto_ConnectionInfoQuery.Parser },
                { 36, proto_HeartRateVariability.Parser },
                { 37, proto_CameraImage.Parser },
                { 38, proto_IMU.Parser },
                { 39, proto_IMUFrame.Parser },
                { 40, proto_Audio.Parser },
                { 41, proto_AudioFrame.Parser },
                { 42, proto_SubscriptionResultList.Parser },
                { 43, proto_SubscriptionAuth.Parser },
            };
        }

        protected void ValidateParser(uint key)
        {
            // An unknown type id always throws here, before any parsing is attempted.
            if (!m_parsers.ContainsKey(key))
            {
                throw new SerializationError("No parser exists for type=" + key);
            }
        }

        protected void ValidateTypeAdapter(System.Type key)
        {
            if (!m_adapters.ContainsKey(key))
            {
                throw new SerializationError("No adapter exists for type=" + key);
            }

            // Rejects an adapter registered under a type other than its own DomainType, so a
            // mis-keyed entry fails fast instead of converting the wrong object.
            if (m_adapters[key].DomainType != key)
            {
                throw new SerializationError("Malformed adapter exists for type=" + key);
            }
        }

        /// <summary>
        /// T is always the domain type, in both directions. The adapter's TransformType overload
        /// for the argument decides the direction.
        /// </summary>
        public IMessage Transform<T>(object obj)
        {
            Type type = typeof(T);
            ValidateTypeAdapter(type);
            return m_adapters[type]?.TransformType(obj);
        }

        public T Transform<T>(IMessage obj)
        {
            Type type = typeof(T);
            ValidateTypeAdapter(type);
            return (T)m_adapters[type]?.TransformType(obj);
        }

        public IMessage Deserialize(uint type, Stream stream)
        {
            ValidateParser(type);
            return m_parsers[type]?.ParseFrom(stream);
        }

        /// <summary>
        /// Throws InvalidCastException if the message parsed for this type id is not a T.
        /// </summary>
        public T Deserialize<T>(uint type, Stream stream) where T : IMessage
        {
            return (T)(Deserialize(type, stream));
        }

        public void Serialize(IMessage obj, Stream stream)
        {
            // A null message writes nothing.
            if (obj != null)
            {
                obj.WriteTo(stream);
            }
        }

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
