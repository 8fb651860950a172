/*
 * Converts camera frames between CameraImage and proto_CameraImage, including the pixel-format
 * enum, the image bytes and the three-clock timestamp. The adapter casts and forwards to
 * CameraImageExtensions, whose object conversions call the enum conversions for Format. Both enum
 * mappings pair members by name and fall back to the unknown member for anything unmatched. A
 * format therefore never causes a failure, but it can be lost. Image bytes are copied in each
 * direction rather than shared.
 */
using System;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class CameraImageProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(CameraImage); }
        public Type ProtobufType { get => typeof(Protobuf.proto_CameraImage); }

        public UInt32 MessageType { get => MessageTypes.ABI_MESSAGE_CAMERA_IMAGE; }

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            return (obj as CameraImage).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as Protobuf.proto_CameraImage).TransformType();
        }
    }

    public static class CameraImageExtensions
    {
        /// <summary>
        /// Maps each named domain format to the proto member of the same name. For example,
        /// FormatT.NV12 becomes format_t.Nv12.
        /// </summary>
        public static proto_CameraImage.Types.format_t TransformType(this CameraImage.FormatT from)
        {
            var to = proto_CameraImage.Types.format_t.Unknown;
            switch (from)
            {
                case CameraImage.FormatT.UNKNOWN:
                    to = proto_CameraImage.Types.format_t.Unknown;
                    break;
                case CameraImage.FormatT.RGB888:
                    to = proto_CameraImage.Types.format_t.Rgb888;
                    break;
                case CameraImage.FormatT.YUY2:
                    to = proto_CameraImage.Types.format_t.Yuy2;
                    break;
                case CameraImage.FormatT.UYVY:
                    to = proto_CameraImage.Types.format_t.Uyvy;
                    break;
                case CameraImage.FormatT.YVYU:
                    to = proto_CameraImage.Types.format_t.Yvyu;
                    break;
                case CameraImage.FormatT.YUYV:
                    to = proto_CameraImage.Types.format_t.Yuyv;
                    break;
                case CameraImage.FormatT.AYUV:
                    to = proto_CameraImage.Types.format_t.Ayuv;
                    break;
                case CameraImage.FormatT.YV12:
                    to = proto_CameraImage.Types.format_t.Yv12;
                    break;
                case CameraImage.FormatT.NV12:
                    to = proto_CameraImage.Types.format_t.Nv12;
                    break;
                case CameraImage.FormatT.L8:
                    to = proto_CameraImage.Types.format_t.L8;
                    break;
                case CameraImage.FormatT.CUSTOM:
                    to = proto_CameraImage.Types.format_t.Custom;
                    break;
                // Reached by values outside the named members, such as an integer cast to FormatT,
                // which are reported as Unknown.
                default:
                    to = proto_CameraImage.Types.format_t.Unknown;
                    break;
            }
            return to;
        }
        /// <summary>
        /// Reverses the mapping above. Protobuf can hold enum numbers that this build has no member
        /// for, and those land in the default branch as UNKNOWN.
        /// </summary>
        public static CameraImage.FormatT TransformType(this proto_CameraImage.Types.format_t from)
        {
            CameraImage.FormatT to = CameraImage.FormatT.UNKNOWN;
            switch (from)
            {
                case proto_CameraImage.Types.format_t.Unknown:
                    to = CameraImage.FormatT.UNKNOWN;
                    break;
                case proto_CameraImage.Types.format_t.Rgb888:
                    to = CameraImage.FormatT.RGB888;
                    break;
                case proto_CameraImage.Types.format_t.Yuy2:
                    to = CameraImage.FormatT.YUY2;
                    break;
                case proto_CameraImage.Types.format_t.Uyvy:
                    to = CameraImage.FormatT.UYVY;
                    break;
                case proto_CameraImage.Types.format_t.Yvyu:
                    to = CameraImage.FormatT.YVYU;
                    break;
                case proto_CameraImage.Types.format_t.Yuyv:
                    to = CameraImage.FormatT.YUYV;
                    break;
                case proto_CameraImage.Types.format_t.Ayuv:
                    to = CameraImage.FormatT.AYUV;
                    break;
                case proto_CameraImage.Types.format_t.Yv12:
                    to = CameraImage.FormatT.YV12;
                    break;
                case proto_CameraImage.Types.format_t.Nv12:
                    to = CameraImage.FormatT.NV12;
                    break;
                case proto_CameraImage.Types.format_t.L8:
                    to = CameraImage.FormatT.L8;
                    break;
                case proto_CameraImage.Types.format_t.Custom:
                    to = CameraImage.FormatT.CUSTOM;
                    break;
                default:
                    to = CameraImage.FormatT.UNKNOWN;
                    break;
            }
            return to;
        }

        public static proto_CameraImage TransformType(this CameraImage from)
        {
            // ImageData starts as ByteString.Empty, so a CameraImage without pixel data still
            // produces a valid bytes field. Timestamp is always attached, empty at first.
            var ret = new proto_CameraImage()
            {
                Width = from.Width,
                Height = from.Height,
                FrameNumber = from.FrameNumber,
                ImageData = Google.Protobuf.ByteString.Empty,
                Format = from.Format.TransformType(),
                Fps = from.FramesPerSecond,
                Timestamp = new proto_Timestamp()
            };

            if (from.ImageData != null)
            {
                // CopyFrom takes a copy, so later changes to the domain array do not reach the
                // message.
                ret.ImageData = Google.Protobuf.ByteString.CopyFrom(from.ImageData);
            }
            // Without a domain timestamp, the clock fields keep their protobuf defaults.
            if (from.Timestamp != null)
            {
                ret.Timestamp.SystemTime =
                    from.Timestamp.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.HardwareTime =
                    from.Timestamp.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.CylariaTime =
                    from.Timestamp.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();
            }
            return ret;
        }

        public static CameraImage TransformType(this proto_CameraImage from)
        {
            // Width, height, frame number and fps are copied straight across. Format goes through
            // the enum mapping, so an unmatched value arrives as UNKNOWN.
            var to = new CameraImage();
            to.Width = from.Width;
            to.Height = from.Height;
            to.FrameNumber = from.FrameNumber;
            to.Format = from.Format.TransformType();
            to.FramesPerSecond = from.Fps;
            if (from.ImageData != null)
            {
                // An empty bytes field still yields a zero-length array here, not null.
                to.ImageData = from.ImageData.ToByteArray();
            }
            if (from.Timestamp != null)
            {
                // Each clock is converted back from its protobuf Timestamp to microseconds.
                to.Timestamp = new Timestamp(
                     (from.Timestamp?.SystemTime).TimestampToMicroseconds(),
                     (from.Timestamp?.HardwareTime).TimestampToMicroseconds(),
                     (from.Timestamp?.CylariaTime).TimestampToMicroseconds());
            }
            return to;
        }
    }
}
