/*
 * Maps Audio samples and their IEC 61937 wave format description between domain objects and
 * generated protobuf messages. AudioProtobufAdapter registers the pair under the audio message
 * type and forwards to AudioExtensions. Each direction has a one-argument form that converts the
 * message's own format. It also has a two-argument form that takes an already converted format,
 * which the audio-frame conversion uses to share one frame-level format. The nested format
 * conversion walks three optional levels and builds each inner part only when the source has it.
 */
using System;
using System.Linq;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class AudioProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(Audio); }
        public Type ProtobufType { get => typeof(Protobuf.proto_Audio); }

        public UInt32 MessageType { get => MessageTypes.ABI_MESSAGE_AUDIO; }

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            return (obj as Audio).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as Protobuf.proto_Audio).TransformType();
        }
    }


    public static class AudioExtensions
    {
        public static proto_Audio TransformType(this Audio from)
        {
            return from.TransformType(from.WaveFormatExtensibleIEC61937?.TransformType());
        }
        public static proto_Audio TransformType(this Audio from, proto_WaveFormatExtensibleIEC61937 wfeIecfrom)
        {
            // The buffer is copied into a new ByteString. An empty proto_Timestamp is always
            // attached, so the message has one even when the audio carries no timestamp.
            var ret = new Protobuf.proto_Audio()
            {
                Buffer = Google.Protobuf.ByteString.CopyFrom(from.Buffer),
                WaveFormatExtensibleIEC61937 = wfeIecfrom,
                Timestamp = new proto_Timestamp()
            };
            // Without a domain timestamp, the three clock fields stay at their protobuf defaults.
            if (from.Timestamp != null)
            {
                ret.Timestamp.SystemTime = from.Timestamp.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.HardwareTime = from.Timestamp.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.CylariaTime = from.Timestamp.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();
            }
            return ret;
        }

        /// <summary>
        /// Null in gives null out. A missing WaveFormatExtensible or WaveFormatEx likewise leaves
        /// that nested field null rather than filled with defaults.
        /// </summary>
        public static proto_WaveFormatExtensibleIEC61937 TransformType(this WaveFormatExtensibleIEC61937 from)
        {
            if (from == null)
            {
                return null;
            }

            proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible extensible = null;

            if (from.WaveFormatExtensible != null)
            {
                var fromExtensible = from.WaveFormatExtensible;

                Protobuf.proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx formatEx = null;
                if (fromExtensible.WaveFormatEx != null)
                {
                    var fromFormatEx = fromExtensible.WaveFormatEx;
                    // The fields are copied one by one. The 16-bit domain values assign to the
                    // proto fields without casts, and the reverse conversion casts them back to
                    // UInt16.
                    formatEx = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx()
                    {
                        FormatTag = fromFormatEx.FormatTag,
                        Channels = fromFormatEx.Channels,
                        SamplesPerSec = fromFormatEx.SamplesPerSec,
                        AvgBytesPerSec = fromFormatEx.AvgBytesPerSec,
                        BlockAlign = fromFormatEx.BlockAlign,
                        BitsPerSample = fromFormatEx.BitsPerSample
                    };
                }

                extensible = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible()
                {
                    WaveFormatEx = formatEx,
                    Samples = fromExtensible.Samples,
                    ChannelMask = fromExtensible.ChannelMask,
                    SubFormat = fromExtensible.SubFormat
                };

            }

            return new proto_WaveFormatExtensibleIEC61937()
            {
                WaveFormatExtensible = extensible,
                EncodedSamplesPerSec = from.EncodedSamplesPerSec,
                EncodedChannelCount = from.EncodedChannelCount,
                AverageBytesPerSec = from.AverageBytesPerSec
            };
        }

        public static Audio TransformType(this proto_Audio from)
        {
          // Rebuilds the domain format from the message itself. Audio inside a frame goes through
          // the overload below with the frame's format instead.
          return from.TransformType(from.WaveFormatExtensibleIEC61937?.TransformType());
        }
        public static Audio TransformType(this proto_Audio from, WaveFormatExtensibleIEC61937 wfeIecfrom)
        {
            // ToByteArray copies the bytes out, so the Audio does not share storage with the
            // message.
            var audio = new Messages.Audio((from.Buffer.ToByteArray()), wfeIecfrom);

            // A message without a timestamp leaves the Audio's timestamp as the constructor set
            // it.
            if (from.Timestamp != null)
            {
                audio.Timestamp = new Timestamp(
                        (from.Timestamp?.SystemTime).TimestampToMicroseconds(),
                        (from.Timestamp?.HardwareTime).TimestampToMicroseconds(),
                        (from.Timestamp?.CylariaTime).TimestampToMicroseconds());
            }
            return audio;
        }

        public static WaveFormatExtensibleIEC61937 TransformType(this proto_WaveFormatExtensibleIEC61937 from)
        {
            if (from == null)
            {
                return null;
            }
            WaveFormatExtensible extensible = null;
            if (from.WaveFormatExtensible != null)
            {
                var fromExtensible = from.WaveFormatExtensible;

                WaveFormatEx formatEx = null;
                if (fromExtensible.WaveFormatEx != null)
                {
                    var fromFormatEx = fromExtensible.WaveFormatEx;
                    // The UInt16 casts narrow the proto values. Unless the build turns on overflow
                    // checking, a value above 65535 keeps only its low 16 bits, so 65537 becomes
                    // 1.
                    formatEx = new WaveFormatEx()
                    {
                        FormatTag = (UInt16)fromFormatEx.FormatTag,
                        Channels = (UInt16)fromFormatEx.Channels,
                        SamplesPerSec = fromFormatEx.SamplesPerSec,
                        AvgBytesPerSec = fromFormatEx.AvgBytesPerSec,
                        BlockAlign = (UInt16)fromFormatEx.BlockAlign,
                        BitsPerSample = (UInt16)fromFormatEx.BitsPerSample
                    };
                }

                extensible = new WaveFormatExtensible()
                {
                    WaveFormatEx= formatEx,
                    Samples= (UInt16)fromExtensible.Samples,
                    ChannelMask = fromExtensible.ChannelMask,
                     SubFormat = fromExtensible.SubFormat
                 };
            }


            // EncodedChannelCount is narrowed the same way. The other two counts are copied
            // without casts.
            return new WaveFormatExtensibleIEC61937()
            {
                WaveFormatExtensible = extensible,
                EncodedSamplesPerSec = from.EncodedSamplesPerSec,
                EncodedChannelCount = (UInt16)from.EncodedChannelCount,
                AverageBytesPerSec = from.AverageBytesPerSec
            };
        }
    }
}
