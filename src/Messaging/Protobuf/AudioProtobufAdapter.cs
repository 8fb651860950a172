using System;
using System.Linq;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    /// <summary>
    /// Converts between Audio and proto_Audio and registers the pair under wire message type 40.
    /// </summary>
    public class AudioProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(Audio); }
        public Type ProtobufType { get => typeof(Protobuf.proto_Audio); }

        public UInt32 MessageType { get => 40; }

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
        /// <summary>
        /// Converts the audio's own wave format, which may be null, and embeds it in the message.
        /// </summary>
        public static proto_Audio TransformType(this Audio from)
        {
            return from.TransformType(from.WaveFormatExtensibleIEC61937?.TransformType());
        }
        /// <summary>
        /// The caller supplies the already converted format, so a container can pass null and send
        /// the format only once. ByteString.CopyFrom copies Buffer, so later changes to the array
        /// do not reach the message.
        /// </summary>
        public static proto_Audio TransformType(this Audio from, proto_WaveFormatExtensibleIEC61937 wfeIecfrom)
        {
            var ret = new Protobuf.proto_Audio()
            {
                Buffer = Google.Protobuf.ByteString.CopyFrom(from.Buffer),
                WaveFormatExtensibleIEC61937 = wfeIecfrom,
                Timestamp = new proto_Timestamp()
            };
            if (from.Timestamp != null)
            {
                ret.Timestamp.SystemTime = from.Timestamp.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.HardwareTime = from.Timestamp.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.CylariaTime = from.Timestamp.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();
            }
            return ret;
        }

        /// <summary>
        /// Returns null for a null input, so callers can pass an optional format straight through.
        /// Nested parts that are null stay null instead of being filled with defaults.
        /// </summary>
        public static proto_WaveFormatExtensibleIEC61937 TransformType(this WaveFormatExtensibleIEC61937 from)
        {
            if (from == null)
            {
                return null;
            }

            proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible wfe = null;

            if (from.WaveFormatExtensible != null)
            {
                var temp = from.WaveFormatExtensible;

                Protobuf.proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx wfe1 = null;
                if (temp.WaveFormatEx != null)
                {
                    var temp1 = temp.WaveFormatEx;
                    wfe1 = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible.Types.proto_WaveFormatEx()
                    {
                        FormatTag = temp1.FormatTag,
                        Channels = temp1.Channels,
                        SamplesPerSec = temp1.SamplesPerSec,
                        AvgBytesPerSec = temp1.AvgBytesPerSec,
                        BlockAlign = temp1.BlockAlign,
                        BitsPerSample = temp1.BitsPerSample
                    };
                }

                wfe = new proto_WaveFormatExtensibleIEC61937.Types.proto_WaveFormatExtensible()
                {
                    WaveFormatEx = wfe1,
                    Samples = temp.Samples,
                    ChannelMask = temp.ChannelMask,
                    SubFormat = temp.SubFormat
                };

            }

            return new proto_WaveFormatExtensibleIEC61937()
            {
                WaveFormatExtensible = wfe,
                EncodedSamplesPerSec = from.EncodedSamplesPerSec,
                EncodedChannelCount = from.EncodedChannelCount,
                AverageBytesPerSec = from.AverageBytesPerSec
            };
        }

        public static Audio TransformType(this proto_Audio from)
        {
          return from.TransformType(from.WaveFormatExtensibleIEC61937?.TransformType());
        }
        /// <summary>
        /// The buffer is always copied out of the ByteString. Without a wire timestamp, the
        /// constructor's default Timestamp is kept.
        /// </summary>
        public static Audio TransformType(this proto_Audio from, WaveFormatExtensibleIEC61937 wfeIecfrom)
        {
            var audio = new Messages.Audio((from.Buffer.ToByteArray()), wfeIecfrom);

            if (from.Timestamp != null)
            {
                audio.Timestamp = new Timestamp(
                        (from.Timestamp?.SystemTime).TimestampToMicroseconds(),
                        (from.Timestamp?.HardwareTime).TimestampToMicroseconds(),
                        (from.Timestamp?.CylariaTime).TimestampToMicroseconds());
            }
            return audio;
        }

        /// <summary>
        /// Mirror of the outgoing conversion. Wire fields are wider than the domain's 16-bit
        /// fields, so the unchecked casts keep only the low 16 bits: 65537 becomes 1.
        /// </summary>
        public static WaveFormatExtensibleIEC61937 TransformType(this proto_WaveFormatExtensibleIEC61937 from)
        {
            if (from == null)
            {
                return null;
            }
            WaveFormatExtensible wfe = null;
            if (from.WaveFormatExtensible != null)
            {
                var temp = from.WaveFormatExtensible;

                WaveFormatEx wfe1 = null;
                if (temp.WaveFormatEx != null)
                {
                    var temp1 = temp.WaveFormatEx;
                    wfe1 = new WaveFormatEx()
                    {
                        FormatTag = (UInt16)temp1.FormatTag,
                        Channels = (UInt16)temp1.Channels,
                        SamplesPerSec = temp1.SamplesPerSec,
                        AvgBytesPerSec = temp1.AvgBytesPerSec,
                        BlockAlign = (UInt16)temp1.BlockAlign,
                        BitsPerSample = (UInt16)temp1.BitsPerSample
                    };
                }

                wfe = new WaveFormatExtensible()
                {
                    WaveFormatEx= wfe1,
                    Samples= (UInt16)temp.Samples,
                    ChannelMask = temp.ChannelMask,
                     SubFormat = temp.SubFormat
                 };
            }


            return new WaveFormatExtensibleIEC61937()
            {
                WaveFormatExtensible = wfe,
                EncodedSamplesPerSec = from.EncodedSamplesPerSec,
                EncodedChannelCount = (UInt16)from.EncodedChannelCount,
                AverageBytesPerSec = from.AverageBytesPerSec
            };
        }
    }
}
