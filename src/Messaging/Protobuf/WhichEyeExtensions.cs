/*
 * Maps the WhichEye domain enum to proto_WhichEye and back case by case, treating any unmatched
 * value as Unknown.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class WhichEyeExtensions
    {
        public static WhichEye TransformType(this proto_WhichEye from)
        {
            switch (from)
            {
                case proto_WhichEye.Unknown: return WhichEye.Unknown;
                case proto_WhichEye.Left: return WhichEye.Left;
                case proto_WhichEye.Right: return WhichEye.Right;
                case proto_WhichEye.Both: return WhichEye.Both;
            }

            // A wire value outside the four cases, such as a number from a newer sender, decodes
            // as Unknown.
            return WhichEye.Unknown;
        }

        public static proto_WhichEye TransformType(this WhichEye from)
        {
            switch (from)
            {
                case WhichEye.Unknown: return proto_WhichEye.Unknown;
                case WhichEye.Left: return proto_WhichEye.Left;
                case WhichEye.Right: return proto_WhichEye.Right;
                case WhichEye.Both: return proto_WhichEye.Both;
            }

            // Any domain value without a case is sent as Unknown.
            return proto_WhichEye.Unknown;
        }
    }
}
