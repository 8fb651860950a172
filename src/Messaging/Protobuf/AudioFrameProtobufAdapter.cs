/*
 * Converts audio frames between the domain AudioFrame and the generated proto_AudioFrame message.
 * The adapter exposes the pair to the serializer through ISerializerAdapter under the audio-frame
 * message type id. Its two TransformType overloads cast their argument with as and hand it to the
 * extension methods below. Outbound, the frame's format is written once at frame level and each
 * Data element is written without a format of its own. Inbound, the frame format is rebuilt first
 * and then passed into every element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class AudioFrameProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(AudioFrame); }
        public Type ProtobufType { get => typeof(Protobuf.proto_AudioFrame); }

        public UInt32 MessageType { get => MessageTypes.ABI_MESSAGE_AUDIO_FRAME; }

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            return (obj as AudioFrame).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as Protobuf.proto_AudioFrame).TransformType();
        }
    }
    public static class AudioFrameExtensions
    {
        public static proto_AudioFrame TransformType(this AudioFrame from)
        {
            var ret = new Protobuf.proto_AudioFrame();
            ret.WaveFormatExtensibleIEC61937 = from.WaveFormatExtensibleIEC61937?.TransformType();

            // Passing null keeps the format out of each element's message, because the frame-level
            // field already carries it.
            ret.Data.AddRange(
                from.Data.Select(x => x.TransformType(null))
                );

            ret.Timestamp = new proto_Timestamp();
            ret.Timestamp.SystemTime =
                from.Timestamp.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
            ret.Timestamp.HardwareTime =
                from.Timestamp.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
            ret.Timestamp.CylariaTime =
                from.Timestamp.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();

            return ret;
        }
        public static AudioFrame TransformType(this proto_AudioFrame from)
        {
            var to = new AudioFrame();
            to.WaveFormatExtensibleIEC61937 = from.WaveFormatExtensibleIEC61937?.TransformType();
            // This must run after the format assignment above, so that every Audio receives that
            // same converted format object.
            to.Data.AddRange(
                from.Data.Select(x => x.TransformType(to.WaveFormatExtensibleIEC61937))
                );
            to.Timestamp = new Timestamp(
                from.Timestamp.SystemTime.TimestampToMicroseconds(), 
                from.Timestamp.HardwareTime.TimestampToMicroseconds(), 
                from.Timestamp.CylariaTime.TimestampToMicroseconds());
            return to;
        }
    }
}
