using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Represents a CameraImage between products.
    /// </summary>
    public class CameraImage : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Base ABI Type
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_CAMERA_IMAGE; } }
        /// <summary>
        /// Compared in Equals but not hashed.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// The information about the sensor providing this Data
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// The timestamp at which this message was originally created (Sensor data creation)
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Enumeration of supported image formats.
        /// </summary>
        public enum FormatT
        {
            /// <summary> 
            /// Defines an unknown color format. 
            /// </summary>
            UNKNOWN = 0,
            /// <summary>
            /// A format supporting RGB using 8-bits (unsigned char) per channel with padding and 24-bits per pixel.
            /// </summary>
            RGB888 = 1,
            /// <summary>
            /// A YUV format supporting YUV422 axis packing.
            /// </summary>
            YUY2 = 2,
            /// <summary>
            /// A YUV format supporting YUV422 axis packing.
            /// </summary>
            UYVY = 3,
            /// <summary>
            /// A YUV format supporting YUV422 axis packing.
            /// </summary>
            YVYU = 4,
            /// <summary>
            /// A YUV format supporting YUV422 axis packing.
            /// </summary>
            YUYV = 5,
            /// <summary>
            /// A YUV format supporting YUV444 sample packing.
            /// </summary>
            AYUV = 6,
            /// <summary>
            /// A YUV formatsupporting YUV420 planar chroma.
            /// </summary>
            YV12 = 7,
            /// <summary> 
            /// A YUV format supporting YUV420 planar chroma.
            /// </summary>
            NV12 = 8,
            /// <summary>
            /// A 8-bit Luminance format
            /// </summary>
            L8 = 9,
            /// <summary>
            /// For all formats that are sent in the RGB space but are not desribed in this format
            /// </summary>
            CUSTOM = 100,
        }

        /// <summary>
        /// Format of the image data.
        /// This format determines how the data array below is interpreted.
        /// </summary>
        public FormatT Format { get; set; }

        /// <summary>
        /// Image data. Format defined separately by Format.
        /// For 24-bit RGB image format, each 3 byte-triple is a pixel's BGR color components of 8 bits each.
        /// </summary>
        public Byte[] ImageData { get; set; }

        /// <summary>
        /// Width of the image in pixels.
        /// </summary>
        public UInt32 Width { get; set; }

        /// <summary>
        /// Height of the image in pixels.
        /// </summary>
        public UInt32 Height { get; set; }

        /// <summary>
        /// Frame number. Used to check for dropped frames.
        /// </summary>
        public UInt64 FrameNumber { get; set; }

        /// <summary>
        /// Frames per second of the image producer, nominal.
        /// </summary>
        public float FramesPerSecond { get; set; }

        /// <summary>
        /// Latest message version number.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Constructor.
        /// </summary>
        public CameraImage()
        {
            // Defaults give an empty, zero-size image with UNKNOWN format, so ToString and
            // DataEquals work without further setup.
            Width = 0;
            Height = 0;
            FrameNumber = 0;
            ImageData = new byte[0];
            Format = FormatT.UNKNOWN;
            FramesPerSecond = 0;
            Timestamp = new Timestamp();
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="format">Format of the image. Describes how the data should be interpreted.</param>
        /// <param name="data">Image Data. format of data dependent on format</param>
        /// <param name="width">Width of the image in pixels.</param>
        /// <param name="height">Width of the image in pixels.</param>
        /// <param name="frameNumber">Frame number in a sequence.
        /// This is used by the receiver to check that no frames were dropped</param>
        /// <param name="fps">Frames per second, nominal.</param>
        public CameraImage(FormatT format, Byte[] data, UInt32 width, UInt32 height, UInt64 frameNumber, float fps)
        {
            Format = format;
            // Stored by reference. Nothing checks that its length matches width, height and
            // format. A null array makes ToString and DataEquals throw.
            ImageData = data;
            Width = width;
            Height = height;
            FrameNumber = frameNumber;
            FramesPerSecond = fps;
            Timestamp = new Timestamp();
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the ToString() method to display a CameraImage as a string.
        /// </summary>
        /// <returns>The string representation of a CameraImage.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Prints only the byte count (Size), not the pixel data, so logging large frames stays
            // cheap.
            str.AppendFormat("CameraImage : (Width={0}; Height={1}; FrameNumber={2}; Size={3};)",
                                               Width, Height, FrameNumber, ImageData.Length);
            return str.ToString();
        }

        /// <summary>
        /// Overrides the Equals method to compare the CameraImages.
        /// </summary>
        /// <param name="obj">The CameraImage to compare to.</param>
        /// <returns>True if the CameraImage objects have the same data.</returns>
        public override bool Equals(object obj)
        {
            // Metadata is checked before DataEquals, so the costly pixel comparison runs only when
            // sensor info, timestamp and version already match.
            CameraImage other = obj as CameraImage;

            return other != null &&
                 EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                 EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                 MessageVersion.Equals(other.MessageVersion) &&
                 DataEquals(obj);
        }

        /// <summary>
        /// Equals based on data in the message
        /// </summary>
        /// <param name="obj">The object to compare with the current object</param>
        /// <returns>The checker result.</returns>
        public virtual bool DataEquals(object obj)
        {
            CameraImage other = obj as CameraImage;

            // Compares pixel bytes element by element. FramesPerSecond uses exact float equality,
            // so NaN never matches NaN.
            return other != null && Format == other.Format &&
              ImageData.SequenceEqual(other.ImageData) &&
              Width == other.Width && Height == other.Height &&
              FrameNumber == other.FrameNumber &&
              FramesPerSecond == other.FramesPerSecond &&
              ABIType == other.ABIType;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -2108846805;
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            hashCode = hashCode * -1521134295 + Format.GetHashCode();
            // Hashes the pixel bytes, as DataEquals compares them; a null array adds 0.
            hashCode = hashCode * -1521134295 + SequenceHash.Of(ImageData);
            hashCode = hashCode * -1521134295 + Width.GetHashCode();
            hashCode = hashCode * -1521134295 + Height.GetHashCode();
            hashCode = hashCode * -1521134295 + FrameNumber.GetHashCode();
            // float.GetHashCode gives the same result for equal values. Note that NaN never equals
            // NaN in DataEquals.
            hashCode = hashCode * -1521134295 + FramesPerSecond.GetHashCode();
            hashCode = hashCode * -1521134295 + ABIType.GetHashCode();
            return hashCode;
        }
    }
}
