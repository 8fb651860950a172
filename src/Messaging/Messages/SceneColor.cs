using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// A class to represent a color.
    /// </summary>
    public class Color
    {
        /// <summary>
        /// Gets or sets the red.
        /// </summary>
        public float R { get; set; }

        /// <summary>
        /// Gets or sets the green.
        /// </summary>
        public float G { get; set; }

        /// <summary>
        /// Gets or sets the blue.
        /// </summary>
        public float B { get; set; }

        /// <summary>
        /// Gets or sets the alpha.
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.Color"/> class.
        /// </summary>
        /// <param name="r">The red component.</param>
        /// <param name="g">The green component.</param>
        /// <param name="b">The blue component.</param>
        /// <param name="y">The alpha component.</param>
        public Color(float r, float g, float b, float y)
        {
            R = r;
            G = g;
            B = b;
            Y = y;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // This is exact float equality: NaN never equals itself here, while 0 and -0 do.
            return obj is Color color &&
                   R == color.R &&
                   G == color.G &&
                   B == color.B &&
                   Y == color.Y;
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // float.GetHashCode keeps hashes consistent with == only for ordinary values: 0f and
            // -0f are equal here but can hash differently.
            var hashCode = -1931520204;
            hashCode = hashCode * -1521134295 + R.GetHashCode();
            hashCode = hashCode * -1521134295 + G.GetHashCode();
            hashCode = hashCode * -1521134295 + B.GetHashCode();
            hashCode = hashCode * -1521134295 + Y.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Create string of this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("Color: (R={0}; G={1}; B={2}; Y={3})", R, G, B, Y);
            return builder.ToString();
        }
    }

    /// <summary>
    /// Eye scene colors.
    /// </summary>
    public class EyeSceneColors
    {
        /// <summary>
        /// Gets or sets the ambient color.
        /// </summary>
        public Color Ambient { get; set; }

        /// <summary>
        /// Gets or sets the foveal color.
        /// </summary>
        public Color Foveal { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.EyeSceneColors"/> class.
        /// </summary>
        /// <param name="ambient">The ambient color.</param>
        /// <param name="foveal">The foveal color.</param>
        public EyeSceneColors(Color ambient, Color foveal)
        {
            Ambient = ambient;
            Foveal = foveal;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // A null Ambient or Foveal is allowed: two nulls count as equal, and null against a
            // value does not.
            return obj is EyeSceneColors colors &&
                   EqualityComparer<Color>.Default.Equals(Ambient, colors.Ambient) &&
                   EqualityComparer<Color>.Default.Equals(Foveal, colors.Foveal);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 1704385737;
            hashCode = hashCode * -1521134295 + EqualityComparer<Color>.Default.GetHashCode(Ambient);
            hashCode = hashCode * -1521134295 + EqualityComparer<Color>.Default.GetHashCode(Foveal);
            return hashCode;
        }

        /// <summary>
        /// Create string of this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("EyeSceneColor: (Ambient={0}; Foveal={1};)", Ambient, Foveal);
            return builder.ToString();
        }
    }

    /// <summary>
    /// Scene color.
    /// </summary>
    public class SceneColor : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// </summary>
        /// <value>The ABI type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_SCENE_COLOR;

        /// <summary>
        /// Gets or sets the left.
        /// </summary>
        public EyeSceneColors Left { get; set; }

        /// <summary>
        /// Gets or sets the right.
        /// </summary>
        public EyeSceneColors Right { get; set; }

        /// <summary>
        /// Class's internal sensor info object.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Class' internal timestamp object
        /// <seealso cref="IXVEVO.Cylaria.Messaging.Messages.Timestamp"/>
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.SceneColor"/> class.
        /// </summary>
        public SceneColor()
        {
            // Each eye gets its own four Color instances, all zero, so changing one does not
            // affect the others.
            Left = new EyeSceneColors(new Color(0, 0, 0, 0), new Color(0, 0, 0, 0));
            Right = new EyeSceneColors(new Color(0, 0, 0, 0), new Color(0, 0, 0, 0));
            Timestamp = new Timestamp();
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.SceneColor"/> class.
        /// </summary>
        /// <param name="left">Left.</param>
        /// <param name="right">Right.</param>
        public SceneColor(EyeSceneColors left, EyeSceneColors right)
        {
            // The given EyeSceneColors objects are kept by reference; null is accepted and prints
            // as an empty value.
            Left = left;
            Right = right;
            Timestamp = new Timestamp();
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Full equality also needs the same sensor info, timestamp and version, on top of
            // matching colours.
            return obj is SceneColor color &&
                   DataEquals(color) &&
                   EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, color.SensorInfo) &&
                   EqualityComparer<Timestamp>.Default.Equals(Timestamp, color.Timestamp) &&
                   MessageVersion.Equals(color.MessageVersion);
        }

        /// <summary>
        /// Overrides the base object implementation of this method to check only
        /// the data (excludes sensor info, timestamp, message version, etc.).
        /// </summary>
        /// <param name="obj">object to compare to</param>
        /// <returns>true if the underlying data values are equal, false otherwise</returns>
        public virtual bool DataEquals(object obj)
        {
            // Only the left and right colours are compared; each side compares ambient and foveal
            // colours channel by channel.
            return obj is SceneColor color &&
                   EqualityComparer<EyeSceneColors>.Default.Equals(Left, color.Left) &&
                   EqualityComparer<EyeSceneColors>.Default.Equals(Right, color.Right);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -1528013825;
            hashCode = hashCode * -1521134295 + EqualityComparer<EyeSceneColors>.Default.GetHashCode(Left);
            hashCode = hashCode * -1521134295 + EqualityComparer<EyeSceneColors>.Default.GetHashCode(Right);
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <summary>
        /// Create string of this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("SceneColor: (Left={0}; Right={1};)", Left, Right);
            return builder.ToString();
        }
    }

    /// <summary>
    /// More descriptive type for a collection of scene color data.
    /// </summary>
    public class SceneColorFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets the data portion of this class (individual sensors)
        /// <seealso cref="SceneColor"/>
        /// </summary>
        public List<SceneColor> Data { get; }

        /// <summary>
        /// Class's internal sensor info object.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Class' internal timestamp object
        /// <seealso cref="Timestamp"/>
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// </summary>
        /// <value>The ABI type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_SCENE_COLOR_FRAME;

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.SceneColorFrame"/> class.
        /// </summary>
        public SceneColorFrame()
        {
            Data = new List<SceneColor>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // This leaves out SensorInfo, but each item's full Equals still compares that item's
            // own sensor info.
            return obj is SceneColorFrame f &&
                   Data.SequenceEqual(f.Data) &&
                   EqualityComparer<Timestamp>.Default.Equals(Timestamp, f.Timestamp) &&
                   MessageVersion.Equals(f.MessageVersion);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 1098425637;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <summary>
        /// Overrides the base object implementation of this method to check only the data (excludes sensor info, timestamp, message version, etc.)
        /// </summary>
        /// <param name="obj">object to compare to</param>
        /// <returns>true if the underlying data values are equal, false otherwise</returns>
        public virtual bool DataEquals(object obj)
        {
            bool equals = false;

            if (obj is SceneColorFrame f)
            {
                // Frames of different lengths are never data-equal; two empty frames are.
                if (Data.Count == f.Data.Count)
                {
                    equals = true;

                    for (int i = 0; i < Data.Count; i++)
                    {
                        equals &= Data[i].DataEquals(f.Data[i]);
                    }
                }
            }

            return equals;
        }

        /// <summary>
        /// Create string of this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SceneColorFrame: (");
            // Items are separated by a single space and a trailing space is left before ")", which
            // differs from the comma-joined output of the other frame types.
            foreach (SceneColor color in Data)
            {
                builder.Append(color.ToString());
                builder.Append(" ");
            }

            builder.Append(")");
            return builder.ToString();
        }
    }
}
