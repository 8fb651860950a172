/*
 * Checks the protobuf wire format end to end. One populated instance of each domain type goes
 * through ProtobufMessageFactory: CreateMessage makes the frame, ParseMessage reads its header
 * back, and BuildMessage rebuilds the typed object, which must equal the one sent. A small
 * subclass of ProtobufAdapterRegistry exposes its adapter keys, so one test can check that the
 * instance list covers every registered type. The other tests feed in bad input: malformed frames,
 * a body cut short, a header-only frame and a null object. Each must raise SerializationError
 * rather than any other exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;
using IXVEVO.Cylaria.Messaging.Protobuf;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    public class WireFormatTests
    {
        /// <summary>
        /// Shared by ConnectionInfo and ConnectionInfoQuery, so the "Data_Recording_" + Uuid name
        /// and the ("Data_Recording", Uuid) identifier use the same value.
        /// </summary>
        private const string Uuid = "0f8fad5b-d9cb-469f-a165-70867728950e";

        /// <summary>
        /// Put on every ISensorInfo instance just before the round trip. The test then compares it
        /// separately, because some Equals overrides leave it out.
        /// </summary>
        private static readonly SensorInfo Sensor = new SensorInfo(new SensorDeviceId("dev-7", "sub-2"), "left wrist");

        // Every clock has a distinct, non-zero microsecond part.
        private static Timestamp Ts(int n) =>
            new Timestamp(1_700_000_000_000_000L + 111_111 * n, 5_000_000L + 222_222 * n + 1, 9_000_000L + 333_333 * n + 2);

        // IMU converters send only the system and hardware clocks by design, so the Cylaria clock stays 0.
        private static Timestamp ImuTs(int n) => new Timestamp(Ts(n).SystemTimeMicroSeconds, Ts(n).HardwareTimeMicroSeconds, 0);

        // Eye.Position is neither sent nor compared, so it is left unset.
        private static Eye MakeEye(int n) =>
            new Eye(new EyeGaze(0.1f * n, -0.2f * n, 0.3f * n, 0.9f), new PupilPosition(0.4f * n, 0.5f * n, 0.8f),
                3.1f * n, 0.7f, 9.5f * n, 0.6f);

        // Samples inside a frame carry no sensor info or version of their own, so they keep the defaults.
        private static EyeTracking MakeEyeTracking(int n) =>
            new EyeTracking(MakeEye(n), MakeEye(n + 1), new EyeGaze(0.25f, 0.5f, -0.75f, 0.95f * n)) { Timestamp = Ts(n) };

        /// <summary>
        /// Each dictionary gets one entry per enum member, so every member is serialized. The value
        /// is the member's integer over 100 (or over 10) plus n. For example, a blendshape whose
        /// integer is 5 gives 0.05 + 7 = 7.05 when n is 7, so keys and instances all carry
        /// different values.
        /// </summary>
        private static Expression MakeExpression(int n) =>
            new Expression(
                Enum.GetValues(typeof(Blendshapes)).Cast<Blendshapes>().ToDictionary(b => b, b => (int)b / 100f + n),
                Enum.GetValues(typeof(MacroExpressionStates)).Cast<MacroExpressionStates>().ToDictionary(m => m, m => (int)m / 10f + n))
            { Timestamp = Ts(n) };

        /// <summary>
        /// Only the alpha channels scale with n, which is enough to make the two colors inside a
        /// frame differ from each other.
        /// </summary>
        private static SceneColor MakeSceneColor(int n) =>
            new SceneColor(new EyeSceneColors(new Color(0.1f, 0.2f, 0.3f, 0.4f * n), new Color(0.5f, 0.6f, 0.7f, 0.8f * n)),
                           new EyeSceneColors(new Color(0.9f, 1.0f, 1.1f, 1.2f * n), new Color(1.3f, 1.4f, 1.5f, 1.6f * n)))
            { Timestamp = Ts(n) };

        /// <summary>
        /// Each call builds a new instance. The audio frame and its samples therefore hold equal
        /// but separate format objects, and equality has to come from their values.
        /// </summary>
        private static WaveFormatExtensibleIEC61937 MakeWaveFormat() =>
            new WaveFormatExtensibleIEC61937(
                new WaveFormatExtensible(new WaveFormatEx(0xFFFE, 2, 48000, 192000, 4, 16), 16, 3, "KSDATAFORMAT_SUBTYPE_PCM"),
                44100, 6, 176400);

        /// <summary>
        /// Every text field is built from the type number, so two subscriptions never match by
        /// accident. For example, type 9 gives "sender-9", "dev-9" and "sub-9".
        /// </summary>
        private static Subscription MakeSubscription(uint type, string semantic) =>
            new Subscription(type, "sender-" + type, "dev-" + type, "sub-" + type, "head", new MessageVersionSemantic(semantic));

        /// <summary>
        /// Builds one approved and one rejected result with different error types and semantics. It
        /// is used both on its own and inside SubscriptionAuth.
        /// </summary>
        private static SubscriptionResultList MakeResultList()
        {
            var list = new SubscriptionResultList();
            list.SubscriptionResults.Add(new SubscriptionResult(SubscriptionResult.SubscriptionResultType.Approved,
                SubscriptionResult.SubscriptionResultErrorType.SuccessNoError, MakeSubscription(3, ">=1.0.0 <2.0.0")));
            list.SubscriptionResults.Add(new SubscriptionResult(SubscriptionResult.SubscriptionResultType.Rejected,
                SubscriptionResult.SubscriptionResultErrorType.LegacySubscriptionNotChecked, MakeSubscription(38, "^1.1.0")));
            return list;
        }

        /// <summary>
        /// Feeds the round-trip theory. Every entry becomes its own one-argument row, and
        /// RoundTripListCoversEveryRegisteredType reads the same rows to get the types.
        /// </summary>
        public static IEnumerable<object[]> PopulatedInstances()
        {
            // The frame gets its own timestamp, apart from the Ts(1) and Ts(2) samples inside it,
            // so a frame decoded with a sample's clock would fail the comparison.
            var eyeFrame = new EyeTrackingFrame { Timestamp = Ts(3) };
            eyeFrame.Data.AddRange(new[] { MakeEyeTracking(1), MakeEyeTracking(2) });

            var ppgFrame = new PPGFrame { Timestamp = Ts(6) };
            // The two samples have different lengths (two and three values), which checks that
            // each repeated field keeps its own count.
            ppgFrame.Data.AddRange(new[] { new PPG(new List<uint> { 4, 5 }) { Timestamp = Ts(4) }, new PPG(new List<uint> { 6, 7, 8 }) { Timestamp = Ts(5) } });
            ppgFrame.LEDCurrents.AddRange(new uint[] { 10, 20, 30 });

            var expressionFrame = new ExpressionFrame { Timestamp = Ts(9) };
            expressionFrame.Data.AddRange(new[] { MakeExpression(7), MakeExpression(8) });

            var subscriptions = new SubscriptionList();
            subscriptions.Subscriptions.AddRange(new[] { MakeSubscription(9, ">=1.0.0 <2.0.0"), MakeSubscription(26, "^1.1.0") });

            var emgFrame = new FacialEMGFrame { Timestamp = Ts(12) };
            emgFrame.Data.AddRange(new[] { new FacialEMG(new List<double> { 0.5, -1.25 }) { Timestamp = Ts(10) }, new FacialEMG(new List<double> { 2.75, 3.5, -4.125 }) { Timestamp = Ts(11) } });

            var sceneFrame = new SceneColorFrame { Timestamp = Ts(15) };
            sceneFrame.Data.AddRange(new[] { MakeSceneColor(13), MakeSceneColor(14) });

            // The frame and its samples use ImuTs, so their zero Cylaria clock matches what comes
            // back.
            var imuFrame = new IMUFrame { Timestamp = ImuTs(18) };
            imuFrame.Data.AddRange(new[]
            {
                new IMU(new IMU3AxisValues(0.1f, 9.8f, -0.2f), new IMU3AxisValues(1.5f, -2.5f, 3.5f)) { Timestamp = ImuTs(16) },
                new IMU(new IMU3AxisValues(0.3f, 9.7f, -0.4f), new IMU3AxisValues(-1.5f, 2.5f, -3.5f)) { Timestamp = ImuTs(17) },
            });

            // Samples in an AudioFrame are sent without a format and come back with the frame's format by design.
            var audioFrame = new AudioFrame { WaveFormatExtensibleIEC61937 = MakeWaveFormat(), Timestamp = Ts(21) };
            audioFrame.Data.AddRange(new[]
            {
                new Audio(new byte[] { 1, 2, 3, 4 }, MakeWaveFormat()) { Timestamp = Ts(19) },
                new Audio(new byte[] { 250, 0, 7 }, MakeWaveFormat()) { Timestamp = Ts(20) },
            });

            // Order does not matter. The coverage test sorts the types by name, so one instance
            // per type is all it needs.
            var all = new IDomainType[]
            {
                new TestPackage(new List<uint> { 7, 42, 100000 }),
                MakeEyeTracking(2),
                eyeFrame,
                new HeartRate(72) { Timestamp = Ts(1) },
                new ModuleControlSignal(ModuleControlSignal.ModuleControlSignalType.Stop),
                new SessionControlSignal(SessionControlSignal.SessionControlSignalType.LicenseAccept, "endpoint-uuid",
                    "tcp://in:5555", "tcp://out:5556", "Data_Recording", "conn-12",
                    new SessionLicense("client-1", "key-2", LicensingModel.Rev_Share, true),
                    new List<uint> { 1, 2, 3 }, "not rejected", "1.4.0"),
                new ByteMessage("id-9", "hello wire"),
                new PPG(new List<uint> { 1, 2, 3 }) { Timestamp = Ts(2) },
                ppgFrame,
                MakeExpression(3),
                expressionFrame,
                new CognitiveLoadInputFeature("ready", new NDimArrayFloat(new List<int> { 2, 3 }, new List<float> { 1f, 2f, 3f, 4.5f, 5.5f, 6.5f }),
                    Ts(4), Ts(5), CognitiveLoadInputFeature.CognitiveLoadTargetModel.EyeTrackingPPG, Ts(6)),
                new CognitiveLoad(0.75f, 0.125f, "valid", Ts(7), Ts(8), Ts(9)),
                subscriptions,
                new FacialEMG(new List<double> { 1.5, -2.25, 3.125 }) { Timestamp = Ts(10) },
                emgFrame,
                new VSync { Timestamp = Ts(11) },
                MakeSceneColor(12),
                sceneFrame,
                new DataVaultAction(DataVaultAction.DataVaultActionType.Stop_Recording),
                new DataVaultResult(DataVaultResult.DataVaultResultType.Recording_Stop_Rejected,
                    DataVaultResult.DataVaultResultErrorType.Recording_Sop_No_Persmission_Error, "session-5"),
                new ConnectionStatusSignal(ConnectionStatusSignal.ConnectionStatus.Disconnected, "conn-3"),
                new ConnectionInfo(ConnectionInfo.ConnectionTypeT.Module, "Data_Recording_" + Uuid, "client-id", "access-key"),
                new ConnectionInfoQuery(new ConnectionIdentifier("Data_Recording", Uuid)),
                new HeartRateVariability(41.5f, 37.25f) { Timestamp = Ts(13) },
                new CameraImage(CameraImage.FormatT.NV12, new byte[] { 9, 8, 7, 6, 5, 4 }, 3, 2, 12345678901UL, 29.97f) { Timestamp = Ts(14) },
                new IMU(new IMU3AxisValues(0.5f, 9.81f, -0.25f), new IMU3AxisValues(10f, -20f, 30f)) { Timestamp = ImuTs(15) },
                imuFrame,
                new Audio(new byte[] { 0, 127, 128, 255 }, MakeWaveFormat()) { Timestamp = Ts(16) },
                audioFrame,
                MakeResultList(),
                new SubscriptionAuth("Data_Recording_" + Uuid, "C:\\apps\\client.exe", "sha256:abcd", "cert-pem",
                    MakeResultList(), SubscriptionResult.SubscriptionResultType.Approved, SubscriptionAuth.SubscriptionAuthType.DeleteResponse),
            };
            // Because each row holds the object itself, the generic test method is bound to the
            // object's runtime type. That makes RoundTrip and BuildMessage run with the concrete
            // type.
            return all.Select(o => new object[] { o });
        }

        /// <summary>
        /// A fresh factory is built on each call, so no state carries over between rows.
        /// </summary>
        private static T RoundTrip<T>(T obj) where T : IDomainType
        {
            var factory = new ProtobufMessageFactory("sender");
            var sent = factory.CreateMessage(obj, "dest");
            var bytes = new byte[sent.MessageLength];
            // Only MessageLength bytes are copied from the send buffer. The parser therefore sees
            // exactly the produced frame, with nothing after it.
            Array.Copy(sent.Message, bytes, sent.MessageLength);

            // The header is parsed on its own first. The body is only decoded later, by
            // BuildMessage.
            var parsed = factory.ParseMessage(ref bytes);

            // The message type in the header must be the ABI type of the object sent, and the
            // whole header must come back equal to the one the factory built.
            Assert.Equal(obj.ABIType, parsed.Header.MessageType);
            Assert.Equal(sent.Header, parsed.Header);
            return factory.BuildMessage<T>(parsed);
        }

        [Theory]
        [MemberData(nameof(PopulatedInstances))]
        public void EveryRegisteredTypeRoundTripsThroughTheFactory<T>(T obj) where T : IDomainType
        {
            // The instance must already hold a default sensor info. Overwriting it with Sensor
            // gives the round trip a value that is not the default.
            if (obj is ISensorInfo withSensor)
            {
                Assert.NotNull(withSensor.SensorInfo);
                withSensor.SensorInfo = Sensor;
            }
            if (obj is IVersioned versioned)
            {
                // A version other than the default proves the version really travels, rather than
                // being rebuilt from a default on the receiving side.
                versioned.MessageVersion = new MessageVersion("2.3.4");
            }

            var back = RoundTrip(obj);

            Assert.Equal(obj, back);
            // Hash codes are checked as well, so equal objects also hash the same after decoding.
            Assert.Equal(obj.GetHashCode(), back.GetHashCode());

            // Fields that travel but that some Equals overrides leave out.
            if (obj is ISensorInfo sentSensor)
            {
                Assert.Equal(sentSensor.SensorInfo, ((ISensorInfo)back).SensorInfo);
            }
            if (obj is IVersioned sentVersion)
            {
                Assert.Equal(sentVersion.MessageVersion, ((IVersioned)back).MessageVersion);
            }
            if (obj is CognitiveLoadInputFeature feature)
            {
                // TargetModel and the frame's audio format are compared directly because the
                // Equals checks above do not prove them.
                Assert.Equal(feature.TargetModel, (back as CognitiveLoadInputFeature).TargetModel);
            }
            if (obj is AudioFrame frame)
            {
                Assert.Equal(frame.WaveFormatExtensibleIEC61937, (back as AudioFrame).WaveFormatExtensibleIEC61937);
            }
        }

        /// <summary>
        /// The subclass exists only to read the protected m_adapters dictionary. Its keys are the
        /// domain types the registry can convert.
        /// </summary>
        private class RegistryView : ProtobufAdapterRegistry
        {
            public IEnumerable<Type> DomainTypes => m_adapters.Keys;
        }

        [Fact]
        public void RoundTripListCoversEveryRegisteredType()
        {
            // PackageDeclaration is added by hand because it is the header type and has no row
            // among the round-trip instances.
            var listed = PopulatedInstances().Select(row => row[0].GetType()).Append(typeof(PackageDeclaration));

            // Both lists are sorted by name so they compare as sequences. A missing type, an extra
            // type or a duplicate row makes the test fail.
            Assert.Equal(new RegistryView().DomainTypes.OrderBy(t => t.Name), listed.OrderBy(t => t.Name));
        }

        /// <summary>
        /// The first four bytes are read as the header size. For example, 50,0,0,0 gives 50, which
        /// is more than the six bytes present, and four 0xFF bytes give -1.
        /// </summary>
        [Theory]
        [InlineData(new byte[0])]                                    // empty
        [InlineData(new byte[] { 8, 0 })]                            // shorter than the 4-byte header size
        [InlineData(new byte[] { 0, 0, 0, 0, 8, 1 })]                // header size 0
        [InlineData(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 8, 1 })]    // header size negative
        [InlineData(new byte[] { 50, 0, 0, 0, 8, 1 })]               // header size past the end
        public void ParseMessageRefusesBadFrames(byte[] bytes)
        {
            var factory = new ProtobufMessageFactory("sender");

            Assert.Throws<SerializationError>(() => factory.ParseMessage(ref bytes));
        }

        [Fact]
        public void BuildMessageRefusesABodyCutShort()
        {
            var factory = new ProtobufMessageFactory("sender");
            var sent = factory.CreateMessage(new ByteMessage("id-9", "hello wire"), "dest");
            // The last three bytes are dropped. The header is still whole, so parsing succeeds and
            // the error can only come from decoding the body.
            var bytes = new byte[sent.MessageLength - 3];
            Array.Copy(sent.Message, bytes, bytes.Length);

            var parsed = factory.ParseMessage(ref bytes);

            Assert.Throws<SerializationError>(() => factory.BuildMessage<ByteMessage>(parsed));
        }

        [Fact]
        public void BuildMessageRefusesATypeWithNoParser()
        {
            // Builds a frame by hand: a four-byte size, then a header for message type 7, with no
            // body after it.
            var registry = new ProtobufAdapterRegistry();
            var header = registry.Transform<PackageDeclaration>(new PackageDeclaration(7, "1.0.0", 0, "sender", "dest"));
            var stream = new MemoryStream();
            // BitConverter writes the size in the machine's byte order, matching the four-byte
            // prefix the bad-frame cases above use.
            stream.Write(BitConverter.GetBytes(header.CalculateSize()), 0, 4);
            registry.Serialize(header, stream);
            var bytes = stream.ToArray();
            // The same registry is passed to the factory, so the header written here is read back
            // with the same adapters.
            var factory = new ProtobufMessageFactory("sender", registry);

            var parsed = factory.ParseMessage(ref bytes);

            Assert.Equal(7u, parsed.Header.MessageType);
            // The header itself parses and reports type 7, but building a ByteMessage from this
            // frame must throw SerializationError.
            Assert.Throws<SerializationError>(() => factory.BuildMessage<ByteMessage>(parsed));
        }

        [Fact]
        public void CreateMessageRefusesNull()
        {
            var factory = new ProtobufMessageFactory("sender");

            // A null object must raise SerializationError, not a null-reference or argument
            // exception.
            Assert.Throws<SerializationError>(() => factory.CreateMessage<ByteMessage>(null, "dest"));
        }
    }
}
